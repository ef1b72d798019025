/*
 * Sets the keys, ties each line to its document, and numbers new transfers during
 * SaveChangesAsync.
 */
using Microsoft.EntityFrameworkCore;
using MyApp.Domain.Entities;

namespace MyApp.Persistence;

/// <summary>
/// The program's SQLite database: transfers with their lines, and the master data the lists read.
/// </summary>
public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
    public DbSet<TraspasMagatzem> TraspassosMagatzem => Set<TraspasMagatzem>();
    public DbSet<TraspasMagatzemArticle> TraspassosMagatzemArticles => Set<TraspasMagatzemArticle>();
    public DbSet<Magatzem> Magatzems => Set<Magatzem>();
    public DbSet<Article> Articles => Set<Article>();
    public DbSet<ExistenciaArticle> ExistenciesArticles => Set<ExistenciaArticle>();
    public DbSet<ExistenciaSerieLot> ExistenciesSerieLots => Set<ExistenciaSerieLot>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TraspasMagatzem>(e =>
        {
            e.HasKey(x => x.KeyDoc);
            // Each line's KeyDoc points to its document, and deleting a document deletes its
            // lines.
            e.HasMany(x => x.Articles).WithOne().HasForeignKey(x => x.KeyDoc).OnDelete(DeleteBehavior.Cascade);
            // Every query for documents loads their lines without needing an Include call.
            e.Navigation(x => x.Articles).AutoInclude();
        });
        // Line numbers repeat across documents but are unique within each document.
        modelBuilder.Entity<TraspasMagatzemArticle>().HasKey(x => new { x.KeyDoc, x.Linia });
        modelBuilder.Entity<Magatzem>().HasKey(x => x.CodiMagatzem);
        modelBuilder.Entity<Article>().HasKey(x => x.CodiArticle);
        modelBuilder.Entity<ExistenciaArticle>().HasKey(x => new { x.CodiMagatzem, x.CodiArticle });
        modelBuilder.Entity<ExistenciaSerieLot>().HasKey(x => new { x.CodiMagatzem, x.CodiArticle, x.CodiSerieLot });
    }

    /// <summary>A new document gets the next CodiTraspas of its company, year and series.</summary>
    public override async Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
    {
        // ToList collects the added documents before the awaits below, which query through this
        // same context.
        foreach (var doc in ChangeTracker.Entries<TraspasMagatzem>().Where(x => x.State == EntityState.Added).Select(x => x.Entity).ToList())
        {
            // Takes the highest stored number for the same company, year and series and adds one,
            // or gives 1 when there is none: stored 1 and 4 give 5. The int? cast turns an empty
            // set into null instead of an exception.
            doc.CodiTraspas = (await TraspassosMagatzem
                .Where(x => x.CodiEmpresa == doc.CodiEmpresa && x.CodiExercici == doc.CodiExercici && x.CodiSerie == doc.CodiSerie)
                .MaxAsync(x => (int?)x.CodiTraspas, cancellationToken) ?? 0) + 1;
        }
        return await base.SaveChangesAsync(cancellationToken);
    }
}
