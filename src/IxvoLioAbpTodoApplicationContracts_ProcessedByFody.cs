/// <summary>
/// Internal constants holding the Fody and ConfigureAwait add-in version strings.
/// </summary>
internal class IxvoLioAbpTodoApplicationContracts_ProcessedByFody
{
    internal const string FodyVersion = "6.8.0.0";
    internal const string ConfigureAwait = "3.3.2.0";
}
