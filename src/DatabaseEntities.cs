using Microsoft.EntityFrameworkCore;

namespace MvcApplication1.Models
{
    /// <summary>
    /// The application's database. SQLite, in the file Database.db of the working directory,
    /// stands in for its database server; the schema is this model, made by
    /// Database.EnsureCreated().
    /// </summary>
    public class DatabaseEntities : DbContext
    {
        public DbSet<image> images { get; set; }
        public DbSet<order> orders { get; set; }
        public DbSet<rating> ratings { get; set; }
        public DbSet<user> users { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite("Data Source=Database.db");
        }
    }
}
