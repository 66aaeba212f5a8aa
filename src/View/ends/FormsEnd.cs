using DevExpress.XtraEditors;
using Gestao.Models;

namespace Gestao.View.ends
{
    // Non-destructive testing (END) page.

    /// <summary>Register of the calibration certificates of the reference standards.</summary>
    public class FormEnd_padrao : FormCadastroTabela<CertificadoPadrao>
    {
        public FormEnd_padrao() : base("Padrões",
            ("Tag", "Tag"), ("NCertificado", "Nº certificado"), ("Laboratorio", "Laboratório"),
            ("DataEsmissao", "Emissão"), ("ProxCalibracacao", "Próxima calibração"),
            ("Incerteza", "Incerteza"), ("K", "K"), ("ErroFiducial", "Erro fiducial")) { }
    }

    /// <summary>Register of the gauges calibrated against the standards.</summary>
    public class FormEnd_calibracao : FormCadastroTabela<ManometroPadraoCalibracao>
    {
        public FormEnd_calibracao() : base("Calibração",
            ("Tag", "Tag"), ("Tipo", "Tipo"), ("Fabricante", "Fabricante"), ("Unidade", "Unidade"),
            ("FaixaMenor", "Faixa menor"), ("FaixaMaior", "Faixa maior"), ("Resolucao", "Resolução"),
            ("Classe", "Classe")) { }
    }

    /// <summary>Placeholder window for the consumables; it has no controls yet, only a title.</summary>
    public class FormEnd_insumos : XtraForm
    {
        public FormEnd_insumos() { Text = "Insumos"; }
    }

    /// <summary>Placeholder window for dye-penetrant testing; it has no controls yet, only a title.</summary>
    public class FormEnd_liquido_penetrante : XtraForm
    {
        public FormEnd_liquido_penetrante() { Text = "Líquido Penetrante"; }
    }

    /// <summary>Placeholder window for magnetic-particle testing; it has no controls yet, only a title.</summary>
    public class FormEnd_particulas_magneticas : XtraForm
    {
        public FormEnd_particulas_magneticas() { Text = "Partículas Magnéticas"; }
    }

    /// <summary>Placeholder window for ultrasonic thickness measurement; it has no controls yet, only a title.</summary>
    public class FormEnd_us_me : XtraForm
    {
        public FormEnd_us_me() { Text = "Ultrassom - Medição de Espessura"; }
    }
}
