using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Gestao.Licensing
{
    /// <summary>
    /// Validador de inputs para prevenção de path traversal, XSS e outras injeções
    /// </summary>
    internal static class InputValidator
    {
        // Limites de validação
        private const int MAX_LICENSE_CODE_LENGTH = 10000;
        private const int MIN_LICENSE_CODE_LENGTH = 10;
        private const int MAX_FEATURE_NAME_LENGTH = 50;

        // Features válidas conhecidas no sistema

        /// <summary>
        /// Features aceitas na validação de nome; qualquer outra é rejeitada.
        /// </summary>
        private static readonly string[] KNOWN_FEATURES = new[]
        {
            "Feature2", "Feature3", "Feature8", "Feature9",
            "Feature11", "Feature12", "Feature13"
        };

        /// <summary>
        /// Valida código de licença contra path traversal e caracteres maliciosos.
        /// </summary>
        public static (bool isValid, string error) ValidateLicenseCode(string licenseCode)
        {
            if (string.IsNullOrWhiteSpace(licenseCode))
                return (false, "Código de licença não pode estar vazio");

            // Every later check uses the trimmed value, so leading or trailing spaces never count
            // toward the length limits or the character set.
            var trimmed = licenseCode.Trim();

            // Validar comprimento
            if (trimmed.Length < MIN_LICENSE_CODE_LENGTH)
                return (false, $"Código de licença muito curto (mínimo: {MIN_LICENSE_CODE_LENGTH} caracteres)");

            // The upper bound is checked before the regex and the repetition scan, so oversized
            // input never reaches either of them.
            if (trimmed.Length > MAX_LICENSE_CODE_LENGTH)
                return (false, $"Código de licença muito longo (máximo: {MAX_LICENSE_CODE_LENGTH} caracteres)");

            // Validar caracteres permitidos - apenas Base64 padrão + hífen
            if (!Regex.IsMatch(trimmed, @"^[A-Za-z0-9+/=\-]+$"))
                return (false, "Código de licença contém caracteres inválidos");

            // Detectar padrões muito repetitivos
            if (IsRepeatingPattern(trimmed))
                return (false, "Código de licença possui padrão inválido");

            // A null error always goes with true, so callers can show the error text only when
            // validation fails.
            return (true, null);
        }

        /// <summary>
        /// Valida nome de feature contra caracteres maliciosos.
        ///
        /// FEATURE NAME VALIDATION:
        /// - Validates format (max 50 chars, alphanumeric + underscore)
        /// - Rejects any feature that is not in KNOWN_FEATURES (case-insensitive)
        /// </summary>
        public static (bool isValid, string error) ValidateFeatureName(string featureName)
        {
            if (string.IsNullOrWhiteSpace(featureName))
                return (false, "Nome da feature não pode estar vazio");

            // Trimming comes before the length, character and list checks, so " Feature2 " is
            // accepted as Feature2.
            var trimmed = featureName.Trim();

            // Validar comprimento
            if (trimmed.Length > MAX_FEATURE_NAME_LENGTH)
                return (false, $"Nome da feature muito longo (máximo: {MAX_FEATURE_NAME_LENGTH} caracteres)");

            // Apenas letras, números e underscore (proteção contra injection)
            if (!Regex.IsMatch(trimmed, @"^[A-Za-z0-9_]+$"))
                return (false, "Nome da feature contém caracteres inválidos (apenas letras, números e _)");

            // Validar que é uma feature conhecida
            if (!KNOWN_FEATURES.Contains(trimmed, StringComparer.OrdinalIgnoreCase))
                return (false, $"Feature desconhecida: {trimmed}. Features válidas: {string.Join(", ", KNOWN_FEATURES)}");

            // The list lookup ignores case, so "feature2" passes, but the value itself is not
            // changed to match the list's casing.
            return (true, null);
        }

        /// <summary>
        /// Valida machine code
        /// </summary>
        public static (bool isValid, string error) ValidateMachineCode(string machineCode)
        {
            if (string.IsNullOrWhiteSpace(machineCode))
                return (false, "Machine code não pode estar vazio");

            // MIN_LICENSE_CODE_LENGTH also sets this minimum, so changing that constant changes
            // the allowed machine code length as well.
            var trimmed = machineCode.Trim();

            // Machine code deve ser base64 válido
            if (trimmed.Length < MIN_LICENSE_CODE_LENGTH || trimmed.Length > 200)
                return (false, $"Machine code possui tamanho inválido (atual: {trimmed.Length}, esperado: 10-200)");

            // The length check alone does not guarantee valid Base64, since
            // Convert.FromBase64String also requires a length that is a multiple of 4 and valid
            // padding.
            if (!IsValidBase64(trimmed))
                return (false, "Machine code não está em formato base64 válido");

            return (true, null);
        }

        /// <summary>
        /// Verifica se string é base64 válido
        /// </summary>
        private static bool IsValidBase64(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;

            try
            {
                // The decoded bytes are discarded. Only whether the decoding throws matters here.
                Convert.FromBase64String(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Detecta padrões muito repetitivos que podem indicar tentativas de bypass
        /// </summary>
        private static bool IsRepeatingPattern(string input)
        {
            // Input shorter than the minimum is never flagged, because the ratio would say little
            // about such short strings.
            if (string.IsNullOrEmpty(input) || input.Length < MIN_LICENSE_CODE_LENGTH)
                return false;

            // Calcular a frequência de cada caractere
            var charCounts = input.GroupBy(c => c)
                .OrderByDescending(g => g.Count())
                .Select(g => g.Count())
                .ToArray();

            // Se a maioria dos caracteres é repetida, provavelmente é maliciosa
            var diversityRatio = (double)charCounts.First() / input.Length;

            // Muito repetitivo se >80% é o mesmo caractere
            return diversityRatio > 0.8;
        }

        /// <summary>
        /// Sanitiza string removendo espaços nas extremidades
        /// </summary>
        public static string Sanitize(string input)
        {
            // Null and whitespace-only input both come back as an empty string, so callers never
            // receive null.
            if (string.IsNullOrWhiteSpace(input))
                return string.Empty;

            // Remover espaços em excesso
            var sanitized = input.Trim();
            
            return sanitized;
        }

        /// <summary>
        /// Valida email básico
        /// </summary>
        public static (bool isValid, string error) ValidateEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return (false, "Email não pode estar vazio");

            var trimmed = email.Trim();
            
            try
            {
                var addr = new System.Net.Mail.MailAddress(trimmed);
                if (addr.Address != trimmed)
                    return (false, "Email em formato inválido");
                    
                return (true, null);
            }
            catch
            {
                return (false, "Email em formato inválido");
            }
        }

        /// <summary>
        /// Valida telefone
        /// </summary>
        public static (bool isValid, string error) ValidatePhoneNumber(string phone)
        {
            if (string.IsNullOrWhiteSpace(phone))
                return (false, "Telefone não pode estar vazio");

            // Extrair apenas dígitos
            var digits = new string(phone.Where(char.IsDigit).ToArray());

            // The minimum of 10 digits comes from MIN_LICENSE_CODE_LENGTH, so that constant also
            // governs phone numbers.
            if (digits.Length < MIN_LICENSE_CODE_LENGTH || digits.Length > 15)
                return (false, "Telefone deve ter entre 10 e 15 dígitos");

            return (true, null);
        }

        /// <summary>
        /// Valida nome completo
        /// </summary>
        public static (bool isValid, string error) ValidateFullName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return (false, "Nome completo não pode estar vazio");

            var trimmed = name.Trim();

            // Length is measured after trimming, so surrounding spaces do not help reach 3
            // characters.
            if (trimmed.Length < 3)
                return (false, "Nome completo deve ter pelo menos 3 caracteres");

            if (trimmed.Length > 200)
                return (false, "Nome completo muito longo (máximo: 200 caracteres)");

            // Deve conter pelo menos um espaço (nome e sobrenome)
            if (!trimmed.Contains(" "))
                return (false, "Por favor, informe nome e sobrenome");

            return (true, null);
        }
    }
}
