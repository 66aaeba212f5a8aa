/*
 * Maps a release entry to the release_info table through Column attributes, covering file details,
 * download counters and timestamps. The constructor sets its starting state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Gestao.Models;

[Table("release_info")]
public class ReleaseInfo
{
    [Key]
    [Column("id")]
    public int Id { get; set; }

    /// <summary>
    /// Version is the only Required property; the other text columns are capped only by
    /// StringLength, and ReleaseNotes has no cap.
    /// </summary>
    [Required]
    [Column("version")]
    [StringLength(20)]
    public string Version { get; set; }

    [Column("description")]
    [StringLength(500)]
    public string Description { get; set; }

    [Column("release_notes")]
    public string ReleaseNotes { get; set; }

    [Column("file_name")]
    [StringLength(255)]
    public string FileName { get; set; }

    [Column("file_size_bytes")]
    public long FileSizeBytes { get; set; }

    [Column("file_hash")]
    [StringLength(64)]
    public string FileHash { get; set; }

    [Column("download_url")]
    [StringLength(500)]
    public string DownloadUrl { get; set; }

    [Column("is_pre_release")]
    public bool IsPreRelease { get; set; }

    [Column("is_mandatory")]
    public bool IsMandatory { get; set; }

    [Column("upload_date")]
    public DateTime UploadDate { get; set; }

    [Column("uploaded_by")]
    [StringLength(100)]
    public string UploadedBy { get; set; }

    [Column("is_active")]
    public bool IsActive { get; set; }

    [Column("download_count")]
    public int DownloadCount { get; set; }

    /// <summary>
    /// The constructor leaves this null, and nothing in this class changes it or DownloadCount.
    /// </summary>
    [Column("last_download_date")]
    public DateTime? LastDownloadDate { get; set; }

    [Column("created_at")]
    public DateTime CreatedAt { get; set; }

    [Column("updated_at")]
    public DateTime UpdatedAt { get; set; }

    /// <summary>
    /// A new instance starts active, not mandatory and not pre-release, with zero downloads. All
    /// three timestamps are taken from DateTime.UtcNow, unlike Prompt, which uses local time.
    /// </summary>
    public ReleaseInfo()
    {
        UploadDate = DateTime.UtcNow;
        CreatedAt = DateTime.UtcNow;
        UpdatedAt = DateTime.UtcNow;
        IsActive = true;
        IsMandatory = false;
        IsPreRelease = false;
        DownloadCount = 0;
    }
}
