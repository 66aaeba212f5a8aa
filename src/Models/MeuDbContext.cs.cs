using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.Models;

public partial class MeuDbContext : DbContext
{
}
