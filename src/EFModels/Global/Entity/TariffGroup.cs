/*
 * Numbered, optionally named group inside one TariffData batch, linked to it by TariffDataId and
 * owning a collection of Product rows.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TariffGroup
{
    public Guid TariffGroupId { get; set; }

    public Guid TariffDataId { get; set; }

    public int Number { get; set; }

    public string? Name { get; set; }

    public virtual TariffData TariffData { get; set; } = null!;

    public virtual ICollection<Product> Product { get; set; } = new List<Product>();
}
