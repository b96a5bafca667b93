using System.CodeDom.Compiler;

namespace GarteVex.CTeConsultaProtocolo
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    public delegate void cteConsultaCTCompletedEventHandler(object sender, cteConsultaCTCompletedEventArgs e);
}

namespace GarteVex.CTeDistribuicaoDFe
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    public delegate void cteDistDFeInteresseCompletedEventHandler(object sender, cteDistDFeInteresseCompletedEventArgs e);
}

namespace GarteVex.CTeRecepcao
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    public delegate void cteRecepcaoCompletedEventHandler(object sender, cteRecepcaoCompletedEventArgs e);
}

namespace GarteVex.CTeRecepcaoEvento
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    public delegate void cteRecepcaoEventoCompletedEventHandler(object sender, cteRecepcaoEventoCompletedEventArgs e);
}

namespace GarteVex.CTeRecepcaoMS
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    public delegate void cteRecepcaoCompletedEventHandler(object sender, cteRecepcaoCompletedEventArgs e);
}

namespace GarteVex.CTeStatusServico
{
    [GeneratedCode("System.Web.Services", "4.8.9032.0")]
    public delegate void cteStatusServicoCTCompletedEventHandler(object sender, cteStatusServicoCTCompletedEventArgs e);
}
