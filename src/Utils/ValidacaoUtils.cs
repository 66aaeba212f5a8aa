using System.Linq;

namespace Gestao.Utils
{
    /// <summary>
    /// Utilitários para validação de dados
    /// </summary>
    public static class ValidacaoUtils
    {
        /// <summary>
        /// Valida se o CNPJ é válido (formato e dígitos verificadores)
        /// </summary>
        /// <param name="cnpj">CNPJ a ser validado (apenas números)</param>
        /// <returns>True se o CNPJ é válido, False caso contrário</returns>
        public static bool ValidarCNPJ(string cnpj)
        {
            // Null, empty or whitespace-only input is rejected before any digit is read.
            if (string.IsNullOrWhiteSpace(cnpj))
                return false;

            // Remove caracteres não numéricos
            var cnpjLimpo = new string(cnpj.Where(char.IsDigit).ToArray());

            // Verifica se tem 14 dígitos
            if (cnpjLimpo.Length != 14)
                return false;

            // Verifica se todos os dígitos são iguais (CNPJs inválidos conhecidos)
            if (cnpjLimpo.All(d => d == cnpjLimpo[0]))
                return false;

            // Calcula o primeiro dígito verificador
            int soma = 0;
            // Weights run 5,4,3,2 and then wrap to 9,8,...,2, giving twelve weights for the first
            // twelve digits.
            int peso = 5;
            for (int i = 0; i < 12; i++)
            {
                soma += int.Parse(cnpjLimpo[i].ToString()) * peso;
                // After weight 2 the next weight is 9, not 1.
                peso = peso == 2 ? 9 : peso - 1;
            }

            int resto = soma % 11;
            // A remainder of 0 or 1 gives check digit 0. Otherwise it is 11 minus the remainder,
            // so a remainder of 3 gives 8.
            int digito1 = resto < 2 ? 0 : 11 - resto;

            // Verifica o primeiro dígito
            if (digito1 != int.Parse(cnpjLimpo[12].ToString()))
                return false;

            // Calcula o segundo dígito verificador
            soma = 0;
            // The second pass starts at weight 6 and covers thirteen digits, including the first
            // check digit just verified.
            peso = 6;
            for (int i = 0; i < 13; i++)
            {
                soma += int.Parse(cnpjLimpo[i].ToString()) * peso;
                peso = peso == 2 ? 9 : peso - 1;
            }

            resto = soma % 11;
            int digito2 = resto < 2 ? 0 : 11 - resto;

            // Verifica o segundo dígito
            return digito2 == int.Parse(cnpjLimpo[13].ToString());
        }

        /// <summary>
        /// Formata o CNPJ no padrão XX.XXX.XXX/XXXX-XX
        /// </summary>
        /// <param name="cnpj">CNPJ a ser formatado</param>
        /// <returns>CNPJ formatado ou string vazia se inválido</returns>
        public static string FormatarCNPJ(string cnpj)
        {
            // A null argument throws ArgumentNullException from Where, unlike LimparCNPJ, which
            // returns an empty string.
            var cnpjLimpo = new string(cnpj.Where(char.IsDigit).ToArray());

            // Any count other than 14 digits yields an empty string rather than a partial format.
            if (cnpjLimpo.Length != 14)
                return string.Empty;

            // Slices are 2+3+3+4+2 = 14 digits, so "11222333000181" becomes "11.222.333/0001-81".
            return $"{cnpjLimpo.Substring(0, 2)}.{cnpjLimpo.Substring(2, 3)}.{cnpjLimpo.Substring(5, 3)}/{cnpjLimpo.Substring(8, 4)}-{cnpjLimpo.Substring(12, 2)}";
        }

        /// <summary>
        /// Remove formatação do CNPJ, deixando apenas números
        /// </summary>
        /// <param name="cnpj">CNPJ formatado</param>
        /// <returns>Apenas números</returns>
        public static string LimparCNPJ(string cnpj)
        {
            if (string.IsNullOrWhiteSpace(cnpj))
                return string.Empty;

            return new string(cnpj.Where(char.IsDigit).ToArray());
        }
    }
}
