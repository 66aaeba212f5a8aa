using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Gestao.Utilities
{
    /// <summary>
    /// Classe utilitária para ler arquivos de configuração INI
    /// </summary>
    public class IniFileReader
    {
        private readonly string _filePath;
        private readonly Dictionary<string, Dictionary<string, string>> _sections;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="filePath">Caminho para o arquivo INI</param>
        public IniFileReader(string filePath)
        {
            _filePath = filePath;
            _sections = new Dictionary<string, Dictionary<string, string>>();
            // The file is read once, in the constructor. Later changes on disk are not seen, and a
            // missing file makes construction itself throw.
            LoadIniFile();
        }

        /// <summary>
        /// Carrega o arquivo INI e processa as seções e valores
        /// </summary>
        private void LoadIniFile()
        {
            if (!File.Exists(_filePath))
            {
                throw new FileNotFoundException($"Arquivo de configuração não encontrado: {_filePath}");
            }

            // The whole file is read into memory as UTF-8.
            var lines = File.ReadAllLines(_filePath, Encoding.UTF8);
            // Key=value lines that appear before the first section header are ignored, because no
            // section is current yet.
            string currentSection = "";

            foreach (var line in lines)
            {
                string trimmedLine = line.Trim();

                // Ignora linhas vazias ou comentários
                if (string.IsNullOrEmpty(trimmedLine) || trimmedLine.StartsWith("#") || trimmedLine.StartsWith(";"))
                {
                    continue;
                }

                // Verifica se é uma seção [Node]
                if (trimmedLine.StartsWith("[") && trimmedLine.EndsWith("]"))
                {
                    // Section names are lowercased, so headers that differ only in case merge into
                    // one section. An empty header "[]" yields an empty name, and its keys are
                    // then skipped.
                    currentSection = trimmedLine.Substring(1, trimmedLine.Length - 2).ToLower();
                    if (!_sections.ContainsKey(currentSection))
                    {
                        // A repeated section header keeps its existing keys instead of starting
                        // over.
                        _sections[currentSection] = new Dictionary<string, string>();
                    }
                    continue;
                }

                // Processa chave=valor
                if (trimmedLine.Contains("=") && !string.IsNullOrEmpty(currentSection))
                {
                    // The line is split only at the first '=', so values can contain '='. For
                    // example "url=a=b" gives the key "url" and the value "a=b".
                    var parts = trimmedLine.Split(new[] { '=' }, 2);
                    if (parts.Length == 2)
                    {
                        string key = parts[0].Trim().ToLower();
                        string value = parts[1].Trim();
                        // A key repeated within the same section keeps the last value. Keys are
                        // lowercased, but values keep their original case.
                        _sections[currentSection][key] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Lê um valor de configuração
        /// </summary>
        /// <param name="section">Nome da seção</param>
        /// <param name="key">Chave do valor</param>
        /// <param name="defaultValue">Valor padrão se não encontrar</param>
        /// <returns>Valor encontrado ou valor padrão</returns>
        public string ReadValue(string section, string key, string defaultValue = "")
        {
            // Lookups are lowercased here to match the lowercasing done at load time. A null
            // section or key throws.
            string sectionLower = section.ToLower();
            string keyLower = key.ToLower();

            if (_sections.ContainsKey(sectionLower) && _sections[sectionLower].ContainsKey(keyLower))
            {
                return _sections[sectionLower][keyLower];
            }

            return defaultValue;
        }

        /// <summary>
        /// Verifica se uma seção existe
        /// </summary>
        /// <param name="section">Nome da seção</param>
        /// <returns>True se existe</returns>
        public bool SectionExists(string section)
        {
            return _sections.ContainsKey(section.ToLower());
        }

        /// <summary>
        /// Verifica se uma chave existe em uma seção
        /// </summary>
        /// <param name="section">Nome da seção</param>
        /// <param name="key">Chave</param>
        /// <returns>True se existe</returns>
        public bool KeyExists(string section, string key)
        {
            string sectionLower = section.ToLower();
            string keyLower = key.ToLower();

            return _sections.ContainsKey(sectionLower) && _sections[sectionLower].ContainsKey(keyLower);
        }

        /// <summary>
        /// Obtém todas as seções
        /// </summary>
        /// <returns>Lista de nomes de seções</returns>
        public List<string> GetSections()
        {
            // This returns a copy, so callers cannot add or remove sections through it.
            return new List<string>(_sections.Keys);
        }

        /// <summary>
        /// Obtém todas as chaves de uma seção
        /// </summary>
        /// <param name="section">Nome da seção</param>
        /// <returns>Lista de chaves</returns>
        public List<string> GetKeys(string section)
        {
            string sectionLower = section.ToLower();
            if (_sections.ContainsKey(sectionLower))
            {
                return new List<string>(_sections[sectionLower].Keys);
            }
            // An unknown section gives an empty list, not null.
            return new List<string>();
        }
    }
}
