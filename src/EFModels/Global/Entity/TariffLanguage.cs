/*
 * Holds a required name and an optional short name of a tariff validity for one LanguageId, tied
 * to its parent through TariffValidityId.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TariffLanguage
{
    public Guid TariffLanguageId { get; set; }

    public Guid TariffValidityId { get; set; }

    public string Name { get; set; } = null!;

    public string? NameShort { get; set; }

    public int LanguageId { get; set; }

    public virtual TariffValidity TariffValidity { get; set; } = null!;
}
