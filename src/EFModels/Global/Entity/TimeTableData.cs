/*
 * Timetable counterpart of TariffData: one agency batch with a creation time, batch number and
 * ValidFrom/ValidTo window, and the parent of its Line and StopShape rows.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TimeTableData
{
    public Guid TimeTableDataId { get; set; }

    public Guid AgencyId { get; set; }

    public int AgencyNumber { get; set; }

    public DateTime Created { get; set; }

    public int BatchNumber { get; set; }

    public DateTime ValidFrom { get; set; }

    public DateTime ValidTo { get; set; }

    public virtual Agency Agency { get; set; } = null!;

    public virtual ICollection<Line> Line { get; set; } = new List<Line>();

    public virtual ICollection<StopShape> StopShape { get; set; } = new List<StopShape>();
}
