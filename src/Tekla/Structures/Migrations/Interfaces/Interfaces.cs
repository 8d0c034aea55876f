namespace Tekla.Structures.Migrations.Interfaces
{
    /// <summary>
    /// Only classes can carry this attribute; AllowMultiple is not set, so a class can declare at
    /// most one plugin type.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class PluginAttribute : System.Attribute
    {
        private PluginType _Type;

        /// <summary>
        /// The type is fixed at construction; there is no setter, so an attribute instance never
        /// changes kind.
        /// </summary>
        public PluginAttribute( PluginType T )
        {
            this._Type = T;
        }

        /// <summary>
        /// Return plugin type define in the constructor of the attribute.
        /// </summary>
        public PluginType Type
        {
            get
            {
                return this._Type;
            }
        }
    }

    public interface IMigrationOperation
    {
        /// <summary>
        /// Returns Short desciption of operation
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Returns Long description of operation for informational ppurposes, can explain some reasons for migration.
        /// </summary>
        string LongDescription { get; }

        /// <summary>
        /// Option can be hidden from UI. Use carefully, prefer IsRecommended.
        /// </summary>
        bool IsHidden { get; }

        MigrationResult Execute();
        /// <summary>
        /// The parameterless overload takes no version range, so any version-specific behaviour
        /// needs this overload.
        /// </summary>
        MigrationResult Execute(string FromVersion, string ToVersion);

        /// <summary>
        /// During selection phase, when the plugin is used with menu or UI, this option can be used to preselect some options.
        /// The user is anable to change the selection during the process.
        /// </summary>
        bool IsRecommended(string FromVersion, string ToVersion);

    }

    /// <summary>
    /// Every migration plugin must also supply the Author, Name and Version from IPlugin.
    /// </summary>
    public interface IMigrationPlugin : IPlugin
    {
        /// <summary>
        /// Defines migration steps which needs to be excecuted when migrating from one version to another.
        /// </summary>
        IMigrationOperation[] GetOperations(string VersionFrom, string VersionTo);

        /// <summary>
        /// Executes migration Operations. Operations should be in same order as received in GetOperations()
        /// </summary>
        bool Execute(IMigrationOperation[] Operations);

        /// <summary>
        /// Short description for the configuration.
        /// When multiple plugins are being executed as whole, this description can be used to name Migration job.
        /// </summary>
        string GetDescription();

        /// <summary>
        /// Long description which can explain more detailed information, is shown as tooltip. This is for inforamtional purposes.
        /// </summary>
        string GetLongDescription();
    }
    public interface IPlugin
    {
        string Author { get; }
        string Name { get; }
        string Version { get; }

        /// <summary>
        /// Redeclaring ToString makes implementers list it in the contract, though every object
        /// already inherits it.
        /// </summary>
        string ToString();
    }
    public enum MigrationResult
    {
        /// <summary>
        /// NotNeeded is distinct from OK, so a skipped step is not reported as performed.
        /// </summary>
        OK,
        Error,
        NotNeeded
    }
    public enum PluginType
    {
        /// <summary>
        /// Unknown stands for any plugin type other than Migration.
        /// </summary>
        Migration,
        Unknown
    }
}
