namespace PriceWatch
{
    /// <summary>
    /// One step that brings the database to TargetVersion.
    /// </summary>
    interface IUpgrader
    {
        string TargetVersion { get; }

        bool Upgrade();
    }
}
