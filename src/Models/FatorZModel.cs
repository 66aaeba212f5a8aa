/*
 * One described Z addition with its value in millimetres.
 */
namespace Gestao.Models
{
    public class FatorZModel
    {
        public string Descricao { get; set; }
        public decimal Valor_mm { get; set; }
    }
}
