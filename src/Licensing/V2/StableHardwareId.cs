using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using Gestao.Logging;
using Microsoft.Win32;

namespace Gestao.Licensing.V2
{
    /// <summary>
    /// Identificador de hardware ESTÁVEL do app.
    ///
    /// O algoritmo antigo (mantido adiante como fallback de migração em <see cref="ComputeLegacy"/>)
    /// misturava MachineName + ProcessorId + DiskDrive.SerialNumber e caía em fallback de SID do
    /// usuário Windows.
    ///
    /// Esta classe implementa o algoritmo estável v2: só entra no hash o que é confiável, avisa
    /// quando algo é descartado, e nunca aceita placeholder de OEM ("To be filled by O.E.M.") nem UUID nulo.
    /// </summary>
    public static class StableHardwareId
    {
        private const int WmiTimeoutSeconds = 5;
        private const string RegistryPath = @"Software\BravaLin";
        private const string RegistryValueName = "HardwareId";
        private static readonly object _gate = new object();

        private static readonly string[] PlaceholdersOem =
        {
            "TO BE FILLED BY O.E.M.",
            "DEFAULT STRING",
            "NONE",
            "N/A",
            "NA",
            "SYSTEM SERIAL NUMBER",
            "NOT APPLICABLE",
            "NOT SPECIFIED",
            "0",
            "INVALID",
            "BASE BOARD SERIAL NUMBER",
            "EMPTY"
        };

        private static string? _cache;
        private static bool _identityChangeDetected;

        /// <summary>
        /// Pasta COMPARTILHADA no <b>Common</b> AppData (<c>%ProgramData%\EngGestao</c>), comum a todos
        /// os usuários e independente do perfil do usuário.
        /// </summary>
        public static string StorageDirectory => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "BravaLin");

        /// <summary>Âncora de identidade da máquina (protegida por DPAPI em ProgramData). Fonte PRIMÁRIA.</summary>
        public static string PinFilePath => Path.Combine(StorageDirectory, "hardware_id.dat");

        /// <summary>Último hardware_id que a licença consagrou (espelho do "último válido").</summary>
        public static string LastValidFilePath => Path.Combine(StorageDirectory, "hardware_id_ultimo_valido.dat");

        /// <summary>Relatório de log com todos os componentes que formaram o ID (%APPDATA%\Gestao\logs).</summary>
        public static string DiagnosticFilePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "Gestao", "logs", "hardware_id_diagnostico.txt");

        /// <summary>
        /// Sentinela DISCRETA para o suporte diagnosticar uma máquina. Para coletar o diagnóstico do
        /// cliente: criar ESTE arquivo vazio na pasta da âncora (<c>%ProgramData%\EngGestao</c>) e
        /// reiniciar o app, que grava o relatório completo em <see cref="DiagnosticFilePath"/>.
        /// Apagar o arquivo volta tudo ao normal. Só lê esse arquivo (1 <c>File.Exists</c>).
        /// </summary>
        public static string DiagnosticFlagFilePath => Path.Combine(StorageDirectory, "diagnostico_hwid.on");

        /// <summary>
        /// Flag de PROCESSO (memória pura) que sinaliza mudança de identidade detectada nesta execução.
        /// </summary>
        public static bool IdentityChangeDetected { get { lock (_gate) return _identityChangeDetected; } set { lock (_gate) _identityChangeDetected = value; } }

        /// <summary>True se a identidade desta máquina está ancorada.</summary>
        public static bool IsPinned => TryLoadPinned() != null;

        /// <summary>
        /// Identificador desta máquina. Usa a identidade pinada quando existe; senão calcula pelo
        /// algoritmo legado e, se ele falhar, pelo estável.
        /// </summary>
        public static string? Current()
        {
            // All state reads and writes go through this lock, so the cache, the pin and the
            // change flag are seen consistently across threads; the methods called under it must
            // not take any other lock that callers might hold.
            lock (_gate)
            {
                // Once set, the cached value is returned for the rest of the process, even if the
                // pin file or registry changes underneath it.
                if (_cache != null) return _cache;

                var pinned = TryLoadPinned();
                if (pinned != null) { _cache = pinned; return _cache; }

                // The legacy hash is tried first so machines already licensed keep the identifier
                // their licence was issued with; the stable hash is used only when the legacy one
                // returns null.
                _cache = ComputeLegacy() ?? ComputeStable();
                // A null here is cached as well, so later calls in this process retry the
                // computation instead of reusing a failure.
                if (_cache == null)
                {
                    LogHelper.Error(
                        "[HWID] Nenhuma fonte de identificação de hardware respondeu — o app não consegue " +
                        "se identificar ao servidor de licença.",
                        new InvalidOperationException("hardware_id indisponível"));
                }

                return _cache;
            }
        }

        /// <summary>
        /// Fixa a identidade desta máquina e a PRESERVA — a partir daqui <see cref="Current"/> nunca
        /// mais muda ela. Persiste em DUAS fontes: a âncora protegida por DPAPI em
        /// <c>%ProgramData%\EngGestao\hardware_id.dat</c> (fonte primária) e o valor simples em
        /// <c>HKCU\Software\BravaLin</c> (espelho).
        /// </summary>
        public static void Pin(string hardwareId, string motivo)
        {
            // Only a 64-character hex value can be pinned; anything else is logged and dropped, so
            // a malformed value never reaches the file or the registry.
            if (!IsValidHardwareId(hardwareId))
            {
                LogHelper.Warning($"[HWID] Fixação ignorada: valor fora do formato esperado (64 hex). Motivo: {motivo}");
                return;
            }

            lock (_gate)
            {
                // The first identity pinned wins: a different value later is only logged, and the
                // cache is realigned to the stored pin rather than to the argument.
                var atual = TryLoadPinned();
                if (atual != null)
                {
                    // The comparison ignores case because stored values are lower-cased on read
                    // while callers may pass upper-case hex.
                    if (!string.Equals(atual, hardwareId, StringComparison.OrdinalIgnoreCase))
                    {
                        LogHelper.Warning($"[HWID] Tentativa de refixar a máquina ({Curto(atual)} → {Curto(hardwareId)}) ignorada. Motivo: {motivo}");
                    }
                    _cache = atual;
                    return;
                }

                // Format "hwid|reason|UTC timestamp"; ExtrairHwid reads only the part before the
                // first '|', so the reason text may contain anything after it.
                var conteudo = $"{hardwareId}|{motivo}|{DateTime.UtcNow:O}";
                var gravouArquivo = GravarArquivoProtegido(PinFilePath, conteudo);
                var gravouRegistro = GravarRegistro(RegistryValueName, hardwareId);
                // The cache takes the new value even when both writes failed, so this run stays
                // consistent while the next start recomputes it.
                _cache = hardwareId;

                LogHelper.Info($"[HWID] Identificação da máquina FIXADA em {Curto(hardwareId)} " +
                               $"(arquivo={gravouArquivo}, registro={gravouRegistro}). Motivo: {motivo}");

                if (!gravouArquivo && !gravouRegistro)
                {
                    // Perigo: sem persistência, o próximo boot recalcula o ID.
                    LogHelper.Error("[HWID] Não foi possível PERSISTIR a identificação (sem permissão em %ProgramData% " +
                                    "nem no registro) — o ID será recalculado no próximo boot.", new IOException("falha ao persistir hardware_id"));
                }

                // The report recomputes both algorithms through WMI and may take several seconds;
                // any failure is swallowed so pinning never throws to the caller.
                try { WriteDiagnosticReport("fixação: " + motivo); } catch { }
            }
        }

        /// <summary>
        /// Registra o hardware_id que a licença consagrou (espelhando o "último válido" do app).
        /// </summary>
        public static void RecordValidated(string hardwareId)
        {
            // Reading the current value first avoids rewriting the protected file on every licence
            // check when nothing changed.
            if (!IsValidHardwareId(hardwareId)) return;
            // Regrava SÓ quando o ID validado mudou — evita recriar o arquivo a cada conferência.
            if (string.Equals(LastValidatedHardwareId, hardwareId, StringComparison.OrdinalIgnoreCase)) return;
            GravarArquivoProtegido(LastValidFilePath, $"{hardwareId}|{DateTime.UtcNow:O}");
        }

        /// <summary>Último hardware_id validado pela licença.</summary>
        public static string? LastValidatedHardwareId
        {
            get
            {
                var conteudo = LerArquivoProtegido(LastValidFilePath);
                if (string.IsNullOrWhiteSpace(conteudo)) return null;
                // Only the text before the first '|' is taken, matching the "hwid|timestamp"
                // layout written by RecordValidated.
                var hwid = conteudo.Split('|')[0].Trim();
                return IsValidHardwareId(hwid) ? hwid.ToLowerInvariant() : null;
            }
        }

        /// <summary>Primeiros 8 caracteres em CAIXA ALTA — forma curta para exibir no cadeado/diálogo.</summary>
        public static string Curto(string? hardwareId)
        {
            if (string.IsNullOrWhiteSpace(hardwareId)) return "";
            // For example "3fa2c9e1b0..." becomes "3FA2C9E1"; shorter input is returned whole in
            // upper case.
            return hardwareId.Length >= 8 ? hardwareId.Substring(0, 8).ToUpperInvariant() : hardwareId.ToUpperInvariant();
        }

        // =====================================================================
        // Algoritmo estável (v2)
        // =====================================================================

        /// <summary>
        /// Calcula o hardware_id estável desta máquina. Retorna <c>null</c> se o identificador mais
        /// básico (machine_guid do Windows) estiver indisponível.
        /// </summary>
        public static string? ComputeStable() => ComputeStable(out _);

        /// <summary>Mesma coisa, devolvendo também o diagnóstico de cada componente.</summary>
        public static string? ComputeStable(out IReadOnlyList<HardwareComponent> componentes)
        {
            var candidatos = new List<HardwareComponent>
            {
                LerMachineGuid(),
                LerUuidSmbios(),
                LerSerialPlacaMae()
            };
            // The list is handed out before the checks below, so callers still see every component
            // with its Ok or Error state even when null is returned.
            componentes = candidatos;

            // Fonte OBRIGATÓRIA: machine_guid.
            var guid = candidatos.First(c => c.Name == "machine_guid");
            if (!guid.Ok)
            {
                // Impossível identificar a máquina com segurança: devolve null.
                LogHelper.Error($"[HWID] Fonte estável obrigatória indisponível (machine_guid): {guid.Error}. " +
                                $"Não é possível calcular um ID estável.", new InvalidOperationException("machine_guid indisponível"));
                return null;
            }

            // Sorting by name with ordinal comparison makes the hash input independent of the
            // order in which sources are read. Dropping a failed source changes the hash, so a
            // source that fails only sometimes produces a different identifier.
            var usados = candidatos.Where(c => c.Ok).OrderBy(c => c.Name, StringComparer.Ordinal).ToList();
            foreach (var u in usados) u.UsedInHash = true;

            // Example input:
            // "esg-hwid-v2|baseboard_serial=ABC123|machine_guid=...|smbios_uuid=...". The prefix
            // keeps this hash apart from legacy hashes built from the same values.
            var raw = "esg-hwid-v2|" + string.Join("|", usados.Select(c => $"{c.Name}={c.Value}"));

            // Componentes descartados: registrados para o próprio log apanhar o motivo.
            foreach (var descartado in candidatos.Where(c => !c.Ok))
                LogHelper.Warning($"[HWID] Componente estável ausente e OMITIDO do cálculo: {descartado.Name} ({descartado.Error}).");

            return Hash(raw);
        }

        /// <summary>
        /// Identificador do sistema Windows (HKLM\SOFTWARE\Microsoft\Cryptography\MachineGuid),
        /// lido na visão de 64 bits do registro.
        /// </summary>
        private static HardwareComponent LerMachineGuid()
        {
            const string subKey = @"SOFTWARE\Microsoft\Cryptography";
            var c = new HardwareComponent { Name = "machine_guid", Source = @"HKLM\" + subKey + @"\MachineGuid" };
            try
            {
                // The 64-bit registry view is opened explicitly so a 32-bit process reads the same
                // MachineGuid rather than a redirected WOW6432Node key.
                using var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                using var key = localMachine.OpenSubKey(subKey);
                var valor = key?.GetValue("MachineGuid") as string;
                if (string.IsNullOrWhiteSpace(valor)) { c.Error = "valor ausente no registro"; return c; }
                c.Ok = true;
                c.Value = valor.Trim();
            }
            catch (Exception ex) { c.Error = ex.Message; }
            return c;
        }

        /// <summary>
        /// UUID do firmware SMBIOS (Win32_ComputerSystemProduct). Descarta UUID nulo/genérico.
        /// </summary>
        private static HardwareComponent LerUuidSmbios()
        {
            var c = ReadWmi("smbios_uuid", "Win32_ComputerSystemProduct", "UUID");
            // Value is never null when Ok is true, because ReadWmi sets Ok only after it finds a
            // non-blank value.
            if (c.Ok && UuidInvalido(c.Value!))
            {
                c.Ok = false;
                c.Error = $"UUID genérico/inválido descartado ({c.Value})";
                c.Value = null;
            }
            return c;
        }

        /// <summary>
        /// Nº de série da placa-mãe. Descarta "To be filled by O.E.M." e demais placeholders de OEM,
        /// que são idênticos em várias máquinas.
        /// </summary>
        private static HardwareComponent LerSerialPlacaMae()
        {
            var c = ReadWmi("baseboard_serial", "Win32_BaseBoard", "SerialNumber");
            if (c.Ok && SerialPlaceholder(c.Value!))
            {
                c.Ok = false;
                c.Error = $"serial placeholder de OEM descartado ({c.Value})";
                c.Value = null;
            }
            return c;
        }

        private static bool UuidInvalido(string uuid)
        {
            if (string.IsNullOrWhiteSpace(uuid)) return true;
            var u = uuid.Trim().ToUpperInvariant();
            // The all-zero and all-F forms are firmware defaults shared by many machines, so they
            // would not tell two machines apart.
            if (u == "00000000-0000-0000-0000-000000000000") return true;
            if (u == "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF") return true;
            var semHifen = u.Replace("-", "");
            // Checking after the hyphens are removed also catches zero or F UUIDs written with
            // unusual grouping.
            return semHifen.Length == 0 || semHifen.All(ch => ch == '0') || semHifen.All(ch => ch == 'F');
        }

        private static bool SerialPlaceholder(string serial)
        {
            if (string.IsNullOrWhiteSpace(serial)) return true;
            var s = serial.Trim().ToUpperInvariant();
            if (PlaceholdersOem.Contains(s)) return true;
            // Serials made only of zeros, dots or spaces, such as "0000" or "...", are treated as
            // placeholders too.
            return s.All(ch => ch == '0' || ch == '.' || ch == ' ');
        }

        /// <summary>
        /// Algoritmo LEGADO da 1.0.23 — preservado para migração: as licenças existentes foram
        /// emitidas com este valor.
        /// <para>⚠️ NÃO alterar esta lógica — qualquer mudança muda o hardware_id de TODAS as máquinas licenciadas.</para>
        /// </summary>
        public static string? ComputeLegacy() => ComputeLegacy(out _);

        public static string? ComputeLegacy(out IReadOnlyList<HardwareComponent> componentes)
        {
            // Unlike the WMI readings, the machine name is not trimmed; the hash input must stay
            // exactly as the legacy code built it.
            var nomeMaquina = new HardwareComponent { Name = "legacy_machine_name", Source = "Environment.MachineName", Ok = true, Value = Environment.MachineName ?? "" };
            var processador = ReadWmi("legacy_processor_id", "Win32_Processor", "ProcessorId");
            var disco = ReadWmi("legacy_disk_serial", "Win32_DiskDrive", "SerialNumber");

            var comWmi = new List<HardwareComponent> { nomeMaquina, processador, disco };
            componentes = comWmi;
            // The SID fallback is used only when both WMI readings failed. If either one works,
            // the other simply adds an empty segment, for example "PC01|BFEB...|".
            if (processador.Ok || disco.Ok)
            {
                // All three are marked as used even when one WMI value is empty, because its empty
                // segment is still part of the hashed string.
                nomeMaquina.UsedInHash = processador.UsedInHash = disco.UsedInHash = true;
                return Hash(nomeMaquina.Value + "|" + (processador.Value ?? "").Trim() + "|" + (disco.Value ?? "").Trim());
            }

            try
            {
                var sid = WindowsIdentity.GetCurrent()?.User?.Value ?? "";
                var comSid = new HardwareComponent { Name = "legacy_fallback_sid", Source = "WindowsIdentity.User.Value", Ok = true, Value = sid, UsedInHash = true };
                comWmi.Add(comSid);
                nomeMaquina.UsedInHash = true;
                // The separator here is '_' rather than '|', which keeps the fallback hash apart
                // from the main form.
                return Hash(nomeMaquina.Value + "_" + sid);
            }
            catch (Exception ex)
            {
                comWmi.Add(new HardwareComponent { Name = "legacy_fallback_sid", Ok = false, Error = ex.Message });
                nomeMaquina.UsedInHash = true;
                // When the SID cannot be read, the hash rests on the machine name alone, so
                // machines with the same name get the same identifier.
                return Hash(nomeMaquina.Value ?? "unknown");
            }
        }

        // =====================================================================
        // Relatório de diagnóstico (log)
        // =====================================================================

        /// <summary>
        /// Grava um relatório COMPLETO de como o hardware_id foi formado nesta máquina — cada fonte
        /// tentada, valor OU motivo da omissão, e o que entrou no hash — em
        /// <c>%APPDATA%\Gestao\logs\hardware_id_diagnostico.txt</c>.
        /// </summary>
        public static string WriteDiagnosticReport(string motivo = "manual")
        {
            var texto = new StringBuilder();
            texto.AppendLine("================================================================");
            texto.AppendLine($"DIAGNÓSTICO HARDWARE ID — {DateTime.Now:dd/MM/yyyy HH:mm:ss} (motivo: {motivo})");
            texto.AppendLine($"Máquina........: {Environment.MachineName}");
            texto.AppendLine($"SO.............: {Environment.OSVersion.VersionString}");
            texto.AppendLine($"Versão do app..: {System.Reflection.Assembly.GetExecutingAssembly().GetName().Version}");
            texto.AppendLine();
            var pinnedNow = TryLoadPinned();
            texto.AppendLine($"ID FIXADO......: {pinnedNow ?? "(nenhum — ainda não fixado)"}");
            texto.AppendLine($"Último válido..: {LastValidatedHardwareId ?? "(nenhum)"}");
            texto.AppendLine();

            // Both algorithms are recomputed fresh here, independent of the cache, so the report
            // shows what the hardware gives now.
            var novo = ComputeStable(out var compsNovo);
            texto.AppendLine("--- ALGORITMO ESTÁVEL (novo) ---");
            foreach (var c in compsNovo) texto.AppendLine("  " + c);
            texto.AppendLine($"  => hardware_id estável: {novo ?? "(falhou)"}");
            texto.AppendLine();

            var legado = ComputeLegacy(out var compsLegado);
            texto.AppendLine("--- ALGORITMO LEGADO (1.0.23 — instável, só para migração) ---");
            foreach (var c in compsLegado) texto.AppendLine("  " + c);
            texto.AppendLine($"  => hardware_id legado: {legado ?? "(falhou)"}");
            texto.AppendLine();
            // Current() takes the lock again; this is allowed because C# Monitor locks are
            // re-entrant when this is reached from Pin.
            texto.AppendLine($"ID EM USO NESTA EXECUÇÃO: {Current() ?? "(indisponível)"}");
            texto.AppendLine();

            try
            {
                var pasta = Path.GetDirectoryName(DiagnosticFilePath);
                // CreateDirectory does nothing if the folder already exists, so the report is
                // simply appended to the log file on each run.
                if (!string.IsNullOrEmpty(pasta)) Directory.CreateDirectory(pasta);
                File.AppendAllText(DiagnosticFilePath, texto.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"[HWID] Falha ao gravar o diagnóstico: {ex.Message}");
            }

            // This line is logged even when the write above failed and a warning was already
            // logged.
            LogHelper.Info($"[HWID] Diagnóstico gravado em {DiagnosticFilePath} (motivo: {motivo}).");
            return texto.ToString();
        }

        /// <summary>
        /// Auto-diagnóstico discreto: só grava o relatório se o suporte tiver criado a sentinela
        /// <see cref="DiagnosticFlagFilePath"/>.
        /// </summary>
        public static void WriteDiagnosticReportIfEnabled()
        {
            try
            {
                // A single existence check keeps the cost near zero on normal starts when the
                // sentinel file is absent.
                if (!File.Exists(DiagnosticFlagFilePath)) return;

                WriteDiagnosticReport("sentinela de suporte ativa");
            }
            catch (Exception ex)
            {
                LogHelper.Debug($"[HWID] Sentinela de diagnóstico não pôde ser avaliada: {ex.Message}");
            }
        }

        // =====================================================================
        // Compatibilidade
        // =====================================================================

        /// <summary>
        /// Um hardware_id válido tem 64 caracteres hexadecimais (SHA-256).
        /// </summary>
        public static bool IsValidHardwareId(string? valor)
        {
            if (string.IsNullOrWhiteSpace(valor)) return false;
            var v = valor.Trim();
            // Both letter cases are accepted here; readers lower-case the value after this check
            // passes.
            return v.Length == 64 && v.All(ch => (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F'));
        }

        private static string Hash(string raw)
        {
            using var sha = SHA256.Create();
            var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(raw));
            // Convert.ToHexString returns upper case, so the result is lowered to match how stored
            // identifiers are compared and kept.
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        // =====================================================================
        // Persistência da âncora (arquivo protegido + espelho simples no registro)
        // =====================================================================

        private static string? TryLoadPinned()
        {
            var doArquivo = ExtrairHwid(LerArquivoProtegido(PinFilePath));
            var doRegistro = ExtrairHwid(LerRegistro(RegistryValueName));

            // When the file and registry disagree, the file wins and the registry copy is
            // overwritten to match it.
            if (doArquivo != null && doRegistro != null && !string.Equals(doArquivo, doRegistro, StringComparison.OrdinalIgnoreCase))
            {
                LogHelper.Warning($"[HWID] Divergência entre arquivo ({Curto(doArquivo)}) e registro ({Curto(doRegistro)}). Prevalece o arquivo.");
                GravarRegistro(RegistryValueName, doArquivo);
                return doArquivo;
            }

            if (doArquivo != null)
            {
                // Garante que o espelho está presente também no registro.
                if (doRegistro == null) GravarRegistro(RegistryValueName, doArquivo);
                return doArquivo;
            }

            if (doRegistro != null)
            {
                // Restaura o arquivo a partir do registro.
                GravarArquivoProtegido(PinFilePath, $"{doRegistro}|restaurado do registro|{DateTime.UtcNow:O}");
                return doRegistro;
            }

            return null;
        }

        private static string? ExtrairHwid(string? conteudo)
        {
            if (string.IsNullOrWhiteSpace(conteudo)) return null;
            // Formato da âncora: "hwid|motivo|timestamp". Também aceita valor puro (legado/registro).
            var hwid = conteudo.Split('|')[0].Trim();
            return IsValidHardwareId(hwid) ? hwid.ToLowerInvariant() : null;
        }

        private static bool GravarArquivoProtegido(string caminho, string conteudo)
        {
            try
            {
                Directory.CreateDirectory(StorageDirectory);
                // LocalMachine scope lets any user account on this computer decrypt the file, but
                // a copy moved to another computer cannot be read.
                var protegido = ProtectedData.Protect(Encoding.UTF8.GetBytes(conteudo), null, DataProtectionScope.LocalMachine);
                File.WriteAllBytes(caminho, protegido);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"[HWID] Falha ao gravar {caminho}: {ex.Message}");
                return false;
            }
        }

        private static string? LerArquivoProtegido(string caminho)
        {
            try
            {
                if (!File.Exists(caminho)) return null;
                var protegido = File.ReadAllBytes(caminho);
                // An empty file is treated as missing instead of being passed to Unprotect, which
                // would throw.
                if (protegido.Length == 0) return null;
                var bytes = ProtectedData.Unprotect(protegido, null, DataProtectionScope.LocalMachine);
                return Encoding.UTF8.GetString(bytes).Trim();
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"[HWID] Falha ao ler {caminho}: {ex.Message}");
                return null;
            }
        }

        private static bool GravarRegistro(string nome, string valor)
        {
            try
            {
                // The mirror lives in HKCU, so another Windows user on the same machine has no
                // mirror until TryLoadPinned writes one for them.
                using var chave = Registry.CurrentUser.CreateSubKey(RegistryPath, true);
                if (chave == null) return false;
                chave.SetValue(nome, valor, RegistryValueKind.String);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"[HWID] Falha ao gravar HKCU\\{RegistryPath}\\{nome}: {ex.Message}");
                return false;
            }
        }

        private static string? LerRegistro(string nome)
        {
            try
            {
                using var chave = Registry.CurrentUser.OpenSubKey(RegistryPath);
                return chave?.GetValue(nome) as string;
            }
            catch (Exception ex)
            {
                LogHelper.Debug($"[HWID] Falha ao ler HKCU\\{RegistryPath}\\{nome}: {ex.Message}");
                return null;
            }
        }

        // =====================================================================
        // WMI com timeout
        // =====================================================================

        private static HardwareComponent ReadWmi(string nome, string classe, string propriedade)
        {
            var componente = new HardwareComponent { Name = nome, Source = classe + "." + propriedade };
            try
            {
                // The query runs on a pool thread so the outer Wait can limit the whole call,
                // including connecting, not just the enumeration timeout.
                var tarefa = Task.Run(() =>
                {
                    var opcoes = new System.Management.EnumerationOptions
                    {
                        Timeout = TimeSpan.FromSeconds(WmiTimeoutSeconds),
                        ReturnImmediately = true,
                        Rewindable = false
                    };
                    using var searcher = new ManagementObjectSearcher(
                        new ManagementScope(@"\\.\root\cimv2"),
                        new ObjectQuery($"SELECT {propriedade} FROM {classe}"),
                        opcoes);
                    using var resultados = searcher.Get();
                    // Only the first non-blank value is kept, so on machines with several
                    // processors or disks only the first one returned counts.
                    foreach (ManagementBaseObject item in resultados)
                    {
                        using (item)
                        {
                            var valor = item[propriedade]?.ToString();
                            if (!string.IsNullOrWhiteSpace(valor)) return valor.Trim();
                        }
                    }
                    return null;
                });

                // The outer wait is two seconds longer than the WMI timeout to give the inner
                // timeout time to fire first; the task is not cancelled and may keep running after
                // this.
                if (!tarefa.Wait(TimeSpan.FromSeconds(WmiTimeoutSeconds + 2)))
                {
                    componente.Error = $"timeout de {WmiTimeoutSeconds + 2}s na consulta WMI";
                    return componente;
                }

                var valor = tarefa.Result;
                if (string.IsNullOrWhiteSpace(valor)) { componente.Error = "consulta respondeu sem valor"; return componente; }

                componente.Ok = true;
                componente.Value = valor;
            }
            catch (Exception ex)
            {
                // Errors from the task come wrapped in an AggregateException; the base exception
                // gives the actual WMI message.
                componente.Error = (ex as AggregateException)?.GetBaseException().Message ?? ex.Message;
            }
            return componente;
        }

        /// <summary>Um componente do hardware_id e se ele participou do cálculo.</summary>
        public sealed class HardwareComponent
        {
            public string Name { get; set; } = "";
            public string Source { get; set; } = "";
            public bool Ok { get; set; }
            public string? Value { get; set; }
            public string? Error { get; set; }

            /// <summary>True quando o componente entrou no cálculo do hash.</summary>
            public bool UsedInHash { get; set; }

            public override string ToString()
            {
                var estado = Ok ? "OK   " : "FALHA";
                var valor = Ok ? $"\"{Value}\"" : $"({Error})";
                var uso = UsedInHash ? "entra no hash" : "NÃO entra no hash";
                return $"[{estado}] {Name,-22} {valor}  → {uso}   [{Source}]";
            }
        }
    }
}
