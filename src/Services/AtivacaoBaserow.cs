using System.Collections.Generic;
using Newtonsoft.Json;

namespace Gestao.Services
{
    /// <summary>
    /// One row of the Baserow activations table; the JSON names are the table's field ids,
    /// the same ones BaserowAtivacaoService reads by hand.
    /// </summary>
    public class AtivacaoBaserow
    {
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("field_8031")] public string NomeCompleto { get; set; }
        [JsonProperty("field_8032")] public string WhatsApp { get; set; }
        [JsonProperty("field_8033")] public string Email { get; set; }
        [JsonProperty("field_8072")] public string ModuloAtivado { get; set; }
        [JsonProperty("field_8073")] public string FeatureName { get; set; }
        [JsonProperty("field_8074")] public string DataAtivacao { get; set; }
        [JsonProperty("field_8075")] public string IpAddress { get; set; }
        [JsonProperty("field_8076")] public string LicenseCode { get; set; }
        [JsonProperty("field_8077")] public string SistemaOperacional { get; set; }
        [JsonProperty("field_8078")] public string VersaoAplicacao { get; set; }
        [JsonProperty("field_8079")] public string Status { get; set; }
        [JsonProperty("field_8080")] public string MachineCode { get; set; }
    }

    /// <summary>
    /// A page of rows as Baserow lists them.
    /// </summary>
    public class BaserowResponse<T>
    {
        [JsonProperty("results")] public List<T> Results { get; set; }
    }
}
