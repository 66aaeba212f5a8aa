/*
 * One checklist line: category, description, checked flag and notes.
 */
namespace Gestao.Models
{
    public class ItemChecklistModel
    {
        public string Categoria { get; set; }
        public string Descricao { get; set; }
        public bool Verificado { get; set; }
        public string Observacoes { get; set; }
    }
}
