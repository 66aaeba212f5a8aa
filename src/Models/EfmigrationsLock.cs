/*
 * Maps a migrations lock row: an integer key and a required timestamp text.
 */
namespace Gestao.Models;

public partial class EfmigrationsLock
{
    public int Id { get; set; }

    public string Timestamp { get; set; } = null!;
}
