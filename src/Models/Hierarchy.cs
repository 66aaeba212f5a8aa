/*
 * Defines a folder tree of areas, subareas, equipment, components and prompts as Entity Framework
 * entities mapped to the folder_ tables. Each level points up through a required integer key, with
 * [ForeignKey] binding it to the navigation, and subareas can also nest under another subarea.
 * Prompts hang from equipment, a component or both, since both keys are optional. Every entity has
 * an Ordem for sibling order, an emoji icon default, and creation and modification stamps set at
 * construction.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Gestao.Models;

[Table("folder_areas")]
public class AreaHierarquia
{
    [Key]
    public int Id { get; set; }
    
    [Required]
    public string Nome { get; set; } = string.Empty;
    
    /// <summary>
    /// Maps to column icone with a 10-character cap, counted in UTF-16 units, so a surrogate-pair
    /// emoji such as this default uses two.
    /// </summary>
    [Column("icone")]
    [MaxLength(10)]
    public string Icone { get; set; } = "🏢";
    
    public int Ordem { get; set; }
    
    /// <summary>
    /// Both stamps take local DateTime.Now when the object is constructed; loaded rows overwrite
    /// them with stored values, and nothing here refreshes DataModificacao on edit.
    /// </summary>
    public DateTime DataCriacao { get; set; } = DateTime.Now;
    
    public DateTime DataModificacao { get; set; } = DateTime.Now;
    
    // Relacionamentos
    public virtual ICollection<SubareaHierarquia> Subareas { get; set; } = new List<SubareaHierarquia>();
}

[Table("folder_subareas")]
public class SubareaHierarquia
{
    [Key]
    public int Id { get; set; }
    
    [Required]
    public int AreaId { get; set; }
    
    [Required]
    public string Nome { get; set; } = string.Empty;
    
    [Column("icone")]
    [MaxLength(10)]
    public string Icone { get; set; } = "📁";
    
    /// <summary>
    /// Defaults to 1; nothing here ties it to how deep ParentSubareaId nests.
    /// </summary>
    public int Nivel { get; set; } = 1;
    
    /// <summary>
    /// Null for a subarea placed directly under its area; every subarea, nested or not, still needs
    /// an AreaId.
    /// </summary>
    public int? ParentSubareaId { get; set; }
    
    public int Ordem { get; set; }
    
    public DateTime DataCriacao { get; set; } = DateTime.Now;
    
    public DateTime DataModificacao { get; set; } = DateTime.Now;
    
    // Relacionamentos
    [ForeignKey("AreaId")]
    public virtual AreaHierarquia Area { get; set; }
    
    [ForeignKey("ParentSubareaId")]
    public virtual SubareaHierarquia? ParentSubarea { get; set; }
    
    public virtual ICollection<SubareaHierarquia> Subareas { get; set; } = new List<SubareaHierarquia>();
    
    public virtual ICollection<EquipamentoHierarquia> Equipamentos { get; set; } = new List<EquipamentoHierarquia>();
}

[Table("folder_equipamentos")]
public class EquipamentoHierarquia
{
    [Key]
    public int Id { get; set; }
    
    [Required]
    public int SubareaId { get; set; }
    
    [Required]
    public string Nome { get; set; } = string.Empty;
    
    [Column("icone")]
    [MaxLength(10)]
    public string Icone { get; set; } = "🔧";
    
    /// <summary>
    /// A plain stored counter; no code here updates it when Prompts changes.
    /// </summary>
    public int ContadorPrompts { get; set; }
    
    public int Ordem { get; set; }
    
    public DateTime DataCriacao { get; set; } = DateTime.Now;
    
    public DateTime DataModificacao { get; set; } = DateTime.Now;
    
    // Relacionamentos
    [ForeignKey("SubareaId")]
    public virtual SubareaHierarquia Subarea { get; set; }
    
    public virtual ICollection<ComponenteHierarquia> Componentes { get; set; } = new List<ComponenteHierarquia>();
    
    public virtual ICollection<PromptHierarquia> Prompts { get; set; } = new List<PromptHierarquia>();
}

[Table("folder_componentes")]
public class ComponenteHierarquia
{
    [Key]
    public int Id { get; set; }
    
    [Required]
    public int EquipamentoId { get; set; }
    
    [Required]
    public string Nome { get; set; } = string.Empty;
    
    [Column("icone")]
    [MaxLength(10)]
    public string Icone { get; set; } = "⚙\uFE0F";
    
    public int Ordem { get; set; }
    
    public DateTime DataCriacao { get; set; } = DateTime.Now;
    
    public DateTime DataModificacao { get; set; } = DateTime.Now;
    
    // Relacionamentos
    [ForeignKey("EquipamentoId")]
    public virtual EquipamentoHierarquia Equipamento { get; set; }
    
    public virtual ICollection<PromptHierarquia> Prompts { get; set; } = new List<PromptHierarquia>();
}

[Table("folder_prompts")]
public class PromptHierarquia
{
    [Key]
    public int Id { get; set; }
    
    /// <summary>
    /// Both parent keys are nullable and independent, so a prompt may belong to an equipment, a
    /// component, both or neither; nothing here requires one.
    /// </summary>
    public int? EquipamentoId { get; set; }
    
    public int? ComponenteId { get; set; }
    
    [Required]
    public string Nome { get; set; } = string.Empty;
    
    /// <summary>
    /// Optional body text, unlike the required Nome.
    /// </summary>
    public string? Conteudo { get; set; }
    
    [Column("icone")]
    [MaxLength(10)]
    public string Icone { get; set; } = "📊";
    
    public int Ordem { get; set; }
    
    public DateTime DataCriacao { get; set; } = DateTime.Now;
    
    public DateTime DataModificacao { get; set; } = DateTime.Now;
    
    // Relacionamentos
    [ForeignKey("EquipamentoId")]
    public virtual EquipamentoHierarquia? Equipamento { get; set; }
    
    [ForeignKey("ComponenteId")]
    public virtual ComponenteHierarquia? Componente { get; set; }
}
