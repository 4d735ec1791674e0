/*
 * An Entity Framework 6 context that opens the connection string named ppuDB2 and exposes one
 * DbSet per stored entity type. OnModelCreating changes how [Column] attributes are mapped, and
 * adds an interceptor, only when the connection is an Effort in-memory connection.
 * DataContextConfiguration turns on automatic migrations that may drop data.
 * EntitiesContextInitializer brings the database up to the latest migration using the
 * Configuration type.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using MellaRex.DbEntities;
using MellaRex.DbEntities.Rfid;
using MellaRex.Migrations;

namespace MellaRex.DataAccess {

    public class EntitiesContext : DbContext {
        /// <summary>
        /// The "name=" form makes EF read the connection string from the application config and
        /// throw if it is missing, instead of building a database name by convention.
        /// </summary>
        public EntitiesContext() : base("name=ppuDB2") { }

        /// <summary>
        /// EF6 builds the model once per context type and caches it. So the Effort check sees only
        /// the connection of the first context created in the process, and this body does not run
        /// again for later instances.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Effort's in-memory store (README) has no store type named "int": on it the [Column]
            // attributes give their column names only.
            if (Database.Connection is Effort.Provider.EffortConnection)
            {
                // Dropping the convention also drops TypeName. For example,
                // RfidCounter.ServiceValue still maps to column "Type", but no longer as store
                // type "int".
                modelBuilder.Conventions.Remove<ColumnAttributeConvention>();
                // Having keeps only the properties whose selector returns a non-null attribute, so
                // properties without [Column] keep their default names. The attribute is also
                // looked up on inherited members.
                modelBuilder.Properties().Having(p => p.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute)
                    .Configure((c, a) => c.HasColumnName(a.Name));
                // DbInterception is a static registry, so this interceptor applies to every
                // context in the process, not just this one.
                System.Data.Entity.Infrastructure.Interception.DbInterception.Add(new DatabaseTurns());
            }
        }
        /// <summary>
        /// Each public settable DbSet property is filled in by DbContext when the context is
        /// constructed, and maps its entity type to a table.
        /// </summary>
        public DbSet<Event> Events { get; set; }
        public DbSet<LandmarkEvent> LandmarkEvents { get; set; }
        public DbSet<Application> Applications { get; set; }
        public DbSet<UserSession> UserSessions { get; set; }
        public DbSet<PrintUpload> PrintUploads { get; set; }
        public DbSet<EmailUpload> EmailUploads { get; set; }
        public DbSet<TwitterUpload> TwitterUploads { get; set; }
        public DbSet<FacebookUpload> FacebookUploads { get; set; }
        public DbSet<FacebookWallUpload> FacebookWallUploads { get; set; }
        public DbSet<InstagramUpload> InstagramUploads { get; set; }
        public DbSet<SmsUpload> SmsUploads { get; set; }
        public DbSet<FacebookCheckinUpload> FacebookCheckins { get; set; }
        public DbSet<CounterUpload> CounterUploads { get; set; }
        public DbSet<PbuCounterUpload> PbuCounterUploads { get; set; }
        public DbSet<EmailAddressUpload> EmailAddressUploads { get; set; }
        public DbSet<FacebookFanPageUpload> FacebookFanPageUploads { get; set; }
        public DbSet<SurveyUpload> SurveyUploads { get; set; }
        public DbSet<EventDataUpload> EventDataUploads { get; set; }
        public DbSet<MultiEmailUpload> MultiEmailUploads { get; set; }
        public DbSet<MultiSmsUpload> MultiSmsUploads { get; set; }
        public DbSet<RfidScan> RfidScans { get; set; }
        public DbSet<RfidCounter> RfidCounters { get; set; }
        public DbSet<RfidFacebookCheckinUpload> RfidFacebookCheckins { get; set; }
        public DbSet<RfidFacebookLikeUpload> RfidFacebookLikes { get; set; }
        public DbSet<RfidFacebookUpload> RfidFacebookUploads { get; set; }
        public DbSet<RfidEmailUpload> RfidEmailUploads { get; set; }
        public DbSet<RfidSmsUpload> RfidSmsUploads { get; set; }
        public DbSet<RfidInstagramUpload> RfidInstagramUploads { get; set; }
        public DbSet<RfidTwitterUpload> RfidTwitterUploads { get; set; }
        public DbSet<RfidDelayedFacebookCheckinUpload> RfidDelayedFacebookCheckins { get; set; }
        public DbSet<RfidTag> RfidTags { get; set; }
        public DbSet<BackgroundCutTemplate> BackgroundCutTemplates { get; set; }
        public DbSet<BackgroundCutImage> BackgroundCutImages { get; set; }
        public DbSet<RfidStation> RfidStations { get; set; }
        public DbSet<YoutubeVideoUrl> YoutubeVideoUrls { get; set; }
        public DbSet<GalleryUpload> GalleryUploads { get; set; }
        public DbSet<RfidUserFile> RfidUserFiles { get; set; }
        public DbSet<DigitalPropImage> DigitalPropImages { get; set; }
        public DbSet<DigitalProp> DigitalProps { get; set; }
        public DbSet<FilesProcessingSession> ProcessingSessions { get; set; }
        public DbSet<SmugMugGalleryUpload> SmugMugGalleryUploads { get; set; }
        public DbSet<FileInWatchedFolderItem> FilesInWatchedFolder { get; set; }
        public DbSet<FlipBookPrintUpload> FlipbookPrintUploads { get; set; }
        public DbSet<BarCodeScanGalleryUpload> BarCodeScanGalleryUploads { get; set; }

        public DbSet<WebGalleryUpload> WebGalleryUploads { get; set; }
        
        public DbSet<QueuedRfidScanUpload> QueuedRfidScanUploads { get; set; }

        public DbSet<FishUpload> FishMediaUploads { get; set; }

        public DbSet<DisclaimerQuestion> DisclaimerQuestions { get; set; }

        public DbSet<DisclaimerUpload> DisclaimerUploads { get; set; }
    }

    /// <summary>
    /// Automatic migrations apply model changes without explicit migration classes, and the
    /// data-loss flag lets them drop columns or tables. ContextKey tags this context's rows in the
    /// migrations history table.
    /// </summary>
    internal sealed class DataContextConfiguration : DbMigrationsConfiguration<EntitiesContext> {
        public DataContextConfiguration() {
            AutomaticMigrationsEnabled = true;
            AutomaticMigrationDataLossAllowed = true;
            ContextKey = "EntitiesContext";
        }
    }

    /// <summary>
    /// Used as a database initializer, this runs the migrations described by the Configuration type
    /// when the context is first used.
    /// </summary>
    internal class EntitiesContextInitializer : MigrateDatabaseToLatestVersion<EntitiesContext, Configuration> {
        public EntitiesContextInitializer() {
        }
    }
}
