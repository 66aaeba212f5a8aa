/*
 * Carries one attached file's name, full path, type, attach time and size in bytes, with no
 * behavior.
 */
using System;

namespace Gestao.Models
{
    public class AnexoInfo
    {
        public string NomeArquivo { get; set; }
        public string CaminhoCompleto { get; set; }
        public string TipoArquivo { get; set; }
        public DateTime DataAnexo { get; set; }
        public long TamanhoBytes { get; set; }
    }
}
