/*
 * Looks up a required distance (CRO, in mm) from a fixed grid indexed by the height of a danger
 * zone (a) and the height of a top edge (b), and finds a minimum b for a given a. The grid is one
 * private static list of 165 structs: 15 rows of a by 11 columns of b. It is built once and only
 * read in the shown code, so the lookups share no mutable state. ConsultarCRO matches a and b to
 * the grid with a 0.1 mm tolerance. When a falls between two rows, or b falls between columns, it
 * takes the largest CRO among the candidate entries instead of interpolating.
 * DeterminarAlturaMinimaBordaSuperior scans one row for its lowest zero-CRO column, and
 * ObterInformacoesConsulta calls both lookups and formats their results as two lines of text.
 * Neither lookup calls ValidarParametros, and both catch every exception and return fixed fallback
 * values, 0 and 1600.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gestao.Utils
{
    /// <summary>
    /// Tabela A.1 da EN ISO 13857:2025 - Distância de segurança em função da altura da zona de perigo e da borda superior
    /// Esta classe fornece uma implementação C# da Tabela A.1 para facilitar o uso em outras partes do sistema
    /// </summary>
    public static class TabelaA1
    {
        /// <summary>
        /// Estrutura que representa uma entrada na Tabela A.1
        /// </summary>
        public struct EntradaTabelaA1
        {
            /// <summary>
            /// Row key of the grid. It holds one of the 15 heights 2600, 2500, 2400, then 2200 down
            /// to 0 in 200 mm steps. A struct defaults to all zeros, so ConsultarCRO also reads a
            /// value of 0 here as "no entry found". As a result, the real a = 0 row looks like a
            /// miss in the exact search.
            /// </summary>
            public double AlturaZonaPerigo;      // a em mm
            /// <summary>
            /// Column key. It holds one of the 11 heights 900, 1100, 1200, 1300, 1400, 1600, 1800,
            /// 2000, 2200, 2400 and 2600. The spacing is uneven, so a b such as 1000 or 1500 falls
            /// between columns and is never matched exactly.
            /// </summary>
            public double AlturaBordaSuperior;   // b em mm
            /// <summary>
            /// Required distance for the (a, b) pair. Every value in the grid is a multiple of 50
            /// between 0 and 400, and every row is 0 from b = 2200 upward.
            /// </summary>
            public double CRO;                   // Distância de segurança em mm
        }

        /// <summary>
        /// Dados completos da Tabela A.1 da norma
        /// </summary>
        private static readonly List<EntradaTabelaA1> _dadosTabelaA1 = new List<EntradaTabelaA1>
        {
            // a = 2600 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 900, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2600, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 2500 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 900, CRO = 400 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 1100, CRO = 300 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 1200, CRO = 250 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 1300, CRO = 200 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 1400, CRO = 150 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 1600, CRO = 300 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 1800, CRO = 200 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 2000, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2500, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 2400 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 900, CRO = 350 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 1100, CRO = 250 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 1200, CRO = 200 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 1300, CRO = 150 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 1400, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 1600, CRO = 250 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 1800, CRO = 150 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 2000, CRO = 50 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2400, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 2200 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 900, CRO = 300 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 1100, CRO = 200 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 1200, CRO = 150 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 1300, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 1400, CRO = 50 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 1600, CRO = 200 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 1800, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2200, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 2000 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 900, CRO = 250 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 1100, CRO = 150 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 1200, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 1300, CRO = 50 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 1600, CRO = 150 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 1800, CRO = 50 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 2000, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 1800 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 900, CRO = 200 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 1100, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 1200, CRO = 50 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 1600, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1800, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 1600 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 900, CRO = 150 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 1100, CRO = 50 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1600, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 1400 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 900, CRO = 100 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1400, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 1200 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 900, CRO = 50 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1200, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 1000 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 900, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 1000, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 800 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 900, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 800, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 600 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 900, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 600, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 400 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 900, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 400, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 200 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 900, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 200, AlturaBordaSuperior = 2600, CRO = 0 },

            // a = 0 mm
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 900, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 1100, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 1200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 1300, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 1400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 1600, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 1800, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 2000, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 2200, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 2400, CRO = 0 },
            new EntradaTabelaA1 { AlturaZonaPerigo = 0, AlturaBordaSuperior = 2600, CRO = 0 }
        };

        /// <summary>
        /// Consulta a Tabela A.1 para encontrar a Distância de Segurança (CRO)
        /// </summary>
        /// <param name="alturaZonaPerigo">Altura da zona de perigo (a) em mm</param>
        /// <param name="alturaBordaSuperior">Altura da borda superior (b) em mm</param>
        /// <returns>Distância de segurança (CRO) em mm</returns>
        public static double ConsultarCRO(double alturaZonaPerigo, double alturaBordaSuperior)
        {
            // Any exception inside the lookup is caught below and turned into 0. That is the same
            // value returned when a lies outside the grid, so a caller cannot tell a failure from
            // a case that needs no distance.
            try
            {
                // Busca exata primeiro
                var entradaExata = _dadosTabelaA1.FirstOrDefault(e => 
                    Math.Abs(e.AlturaZonaPerigo - alturaZonaPerigo) < 0.1 && 
                    Math.Abs(e.AlturaBordaSuperior - alturaBordaSuperior) < 0.1);
                
                // When nothing matches, FirstOrDefault on a list of structs returns a default
                // entry with every field set to 0, so a positive a here marks a real hit. A hit in
                // the a = 0 row also fails this test. That row is all zeros, though, so the row
                // search below returns the same 0.
                if (entradaExata.AlturaZonaPerigo > 0)
                {
                    // Example: a = 2400 and b = 1300 match a row and a column and return 150.
                    // Because of the tolerance, a = 2399.95 still matches that row and returns the
                    // same value.
                    return entradaExata.CRO;
                }

                // Se não encontrou exata, busca as entradas com a mesma altura da zona de perigo
                var entradasProximas = _dadosTabelaA1.Where(e => 
                    Math.Abs(e.AlturaZonaPerigo - alturaZonaPerigo) < 0.1).ToList();

                // Se a altura está entre duas linhas, usa as duas linhas vizinhas (mais conservador)
                if (!entradasProximas.Any()
                    && _dadosTabelaA1.Any(e => e.AlturaZonaPerigo < alturaZonaPerigo)
                    && _dadosTabelaA1.Any(e => e.AlturaZonaPerigo > alturaZonaPerigo))
                {
                    // Nearest row below a, for example 2200 when a = 2300. This branch runs only
                    // when a lies strictly between 0 and 2600 and at least 0.1 mm from every row.
                    // A negative a, an a above 2600, or NaN fails one of the Any checks and ends
                    // in the final return 0. The guard also ensures Max never sees an empty
                    // sequence.
                    var linhaInferior = _dadosTabelaA1.Where(e => e.AlturaZonaPerigo < alturaZonaPerigo).Max(e => e.AlturaZonaPerigo);
                    // Nearest row above a, 2400 when a = 2300. As with the line above, the
                    // guarding Any check keeps Min from running on an empty sequence.
                    var linhaSuperior = _dadosTabelaA1.Where(e => e.AlturaZonaPerigo > alturaZonaPerigo).Min(e => e.AlturaZonaPerigo);
                    // Gathers both neighbour rows, 22 entries in all. Exact == on doubles works
                    // here because linhaInferior and linhaSuperior were taken from these same
                    // field values.
                    var entradasVizinhas = _dadosTabelaA1.Where(e =>
                        e.AlturaZonaPerigo == linhaInferior || e.AlturaZonaPerigo == linhaSuperior).ToList();
                    // Keeps the entries of those two rows whose b lies within 0.1 mm of a column.
                    // Each row has one entry per column and the columns are at least 100 mm apart,
                    // so the list holds either two entries or none.
                    var entradasColuna = entradasVizinhas.Where(e =>
                        Math.Abs(e.AlturaBordaSuperior - alturaBordaSuperior) < 0.1).ToList();
                    // Takes the larger of the two neighbours rather than interpolating: a = 2300
                    // with b = 900 gives max(300, 350) = 350. If b matches no column, the Max runs
                    // over all 22 entries of both rows. So a = 2300 with b = 1000 also gives 350,
                    // the largest value in row 2400.
                    return (entradasColuna.Any() ? entradasColuna : entradasVizinhas).Max(e => e.CRO);
                }

                // This branch runs only when a matches a table row to within 0.1 mm but b matches
                // no column. The code does not interpolate between columns. It returns the largest
                // CRO in the whole row. For example, a = 2500 and b = 1000 returns 400, the value
                // at b = 900, even though both neighbouring columns, 900 and 1100, give at most
                // 400. An a that lies between rows, such as 2300, is handled above using the two
                // neighbouring rows.
                if (entradasProximas.Any())
                {
                    // Retorna o valor máximo (mais conservador)
                    return entradasProximas.Max(e => e.CRO);
                }

                // Se não encontrou nada, retorna 0
                return 0;
            }
            catch (Exception)
            {
                // This is the third path that yields 0, after the exact a = 0 row and an a outside
                // the grid. ObterInformacoesConsulta prints it as CRO=0mm, just like a real zero
                // from the grid.
                return 0; // Em caso de erro, retorna 0
            }
        }

        /// <summary>
        /// Determina a altura mínima da borda superior para uma dada altura da zona de perigo que resulte em CRO = 0
        /// </summary>
        /// <param name="alturaZonaPerigo">Altura da zona de perigo (a) em mm</param>
        /// <returns>Altura mínima da borda superior em mm</returns>
        public static double DeterminarAlturaMinimaBordaSuperior(double alturaZonaPerigo)
        {
            // As in ConsultarCRO, any exception is caught and mapped to a fixed value, here 1600.
            // The same value is returned when a matches no row.
            try
            {
                // Selects the entries of the row within 0.1 mm of a whose CRO is 0. Unlike
                // ConsultarCRO, there is no between-rows handling, so a = 2300 finds nothing.
                // There is also no > 0 test, so a = 0 is treated like any other row and yields
                // 900.
                var entradasAltura = _dadosTabelaA1.Where(e => 
                    Math.Abs(e.AlturaZonaPerigo - alturaZonaPerigo) < 0.1 && 
                    Math.Abs(e.CRO) < 0.1).ToList();

                // Within a row, CRO is not monotonic in b. For example, row 2500 drops to 150 at b
                // = 1400 and then rises again to 300 at 1600. So the lowest b with CRO = 0 is not
                // necessarily a height above which every CRO is 0. For row 2000, the minimum is
                // 1400, even though 1600 and 1800 still need distance. This method returns only
                // the first zero it finds.
                if (entradasAltura.Any())
                {
                    // Lowest zero-CRO column of the row. Row 1800 has zeros at 1300 and 1400 and
                    // from 1800 up, so it returns 1300. Row 2500 returns 2200, row 1200 returns
                    // 1100, and row 2600 and rows 1000 down to 0 return 900.
                    return entradasAltura.Min(e => e.AlturaBordaSuperior);
                }

                // Se não encontrou nenhum CRO = 0 para esta altura, retorna 1600 mm
                return 1600;
            }
            catch (Exception)
            {
                // Every row has CRO = 0 from b = 2200 upward, so for an a that sits on a row the
                // list above is never empty. The 1600 therefore comes back only for an a that
                // matches no row, such as 2300, -50, 2700 or NaN, or from this handler.
                return 1600;
            }
        }

        /// <summary>
        /// Valida se os parâmetros estão dentro dos limites da tabela
        /// </summary>
        /// <param name="alturaZonaPerigo">Altura da zona de perigo (a) em mm</param>
        /// <param name="alturaBordaSuperior">Altura da borda superior (b) em mm</param>
        /// <returns>True se os parâmetros são válidos</returns>
        public static bool ValidarParametros(double alturaZonaPerigo, double alturaBordaSuperior)
        {
            // Checks inclusive bounds, a in 0..2600 and b in 900..2600, which are the outer edges
            // of the grid. It does not require a or b to sit on a row or column, so a = 2300 with
            // b = 1000 passes. NaN in either argument fails, because every comparison with NaN is
            // false. ConsultarCRO does not apply these bounds itself, so a caller that wants them
            // enforced has to check them separately.
            return alturaZonaPerigo >= 0 && alturaZonaPerigo <= 2600 &&
                   alturaBordaSuperior >= 900 && alturaBordaSuperior <= 2600;
        }

        /// <summary>
        /// Obtém informações sobre a consulta realizada
        /// </summary>
        /// <param name="alturaZonaPerigo">Altura da zona de perigo (a) em mm</param>
        /// <param name="alturaBordaSuperior">Altura da borda superior (b) em mm</param>
        /// <returns>String com informações da consulta</returns>
        public static string ObterInformacoesConsulta(double alturaZonaPerigo, double alturaBordaSuperior)
        {
            // Computes the distance through ConsultarCRO's full chain of fallbacks. The printed
            // CRO may therefore come from a neighbour row or from a row maximum rather than from
            // the exact cell.
            var cro = ConsultarCRO(alturaZonaPerigo, alturaBordaSuperior);
            // Depends on a alone and ignores b. For an a between rows, the second line shows the
            // 1600 fallback even though the CRO on the first line was taken from the neighbour
            // rows.
            var alturaMinRecomendada = DeterminarAlturaMinimaBordaSuperior(alturaZonaPerigo);

            // Builds two lines joined by "\n". The doubles are formatted with the current culture,
            // so fractional values may print with a comma as the decimal separator. Example: a =
            // 2500 with b = 1000 prints CRO=400mm on the first line and 2200mm as the minimum
            // height on the second.
            return $"Tabela A.1: a={alturaZonaPerigo}mm, b={alturaBordaSuperior}mm → CRO={cro}mm\n" +
                   $"Altura mínima para CRO=0: {alturaMinRecomendada}mm";
        }
    }
}
