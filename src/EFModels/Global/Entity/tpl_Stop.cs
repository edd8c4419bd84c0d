/*
 * Flat stop record with integer ids, names, state, region and sub-region text, a float
 * Signification and Rail and Bus flags; it declares no Guid keys or navigation properties.
 */
namespace td_timetable_lib.EFModels.Global.Entity;

public partial class tpl_Stop
{
    public int SearchID { get; set; }

    public int DBID { get; set; }

    /// <summary>
    /// Nullable int, unlike the Guid ParentId on TransportPoint.
    /// </summary>
    public int? ParentID { get; set; }

    public int ConnectionCount { get; set; }

    public string? FullName { get; set; }

    public string? Name1 { get; set; }

    public bool IsState { get; set; }

    public bool IsRegion { get; set; }

    public bool IsSubRegion { get; set; }

    public string? State { get; set; }

    public string? Region { get; set; }

    public string? SubRegion { get; set; }

    public float Signification { get; set; }

    public bool Rail { get; set; }

    public bool Bus { get; set; }

    public string? Name2 { get; set; }

    public string? Name3 { get; set; }

    public string? Extension { get; set; }
}
