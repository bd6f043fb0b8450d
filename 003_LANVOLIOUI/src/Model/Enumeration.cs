namespace LANVOLIO.Model.Enumeration
{
    /// <summary>
    /// Status of a maintenance log (MaintenanceForm.Status); a template has 0.
    /// </summary>
    public enum Status
    {
        Hold = 1,
        Work = 2
    }
}
