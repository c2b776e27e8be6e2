namespace ErrorManager
{
    /// <summary>Marks the assembly whose resources ("ErrorManagerRessources.Resx.Strings") the error manager opens.</summary>
    internal class ResourceClass
    {
    }
}
