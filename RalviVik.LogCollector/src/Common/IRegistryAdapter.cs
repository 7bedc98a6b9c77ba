namespace RalviVik.LogCollector.Common
{
  /// <summary>
  /// This interface defines all methods and properties that are required for registry access.
  /// </summary>
  public interface IRegistryAdapter
  {
    /// <summary>
    /// Return a value from the registry, false otherwise.
    /// </summary>
    /// <param name="name">
    /// The name.
    /// </param>
    /// <param name="on64BitView">
    /// if set to <c>true</c> [on64 bit view].
    /// </param>
    /// <returns>
    /// The <see cref="object"/>.
    /// </returns>
    object GetValue(string name, bool on64BitView = false);

    /// <summary>
    /// Add Subkeys.
    /// </summary>
    /// <param name="subKey32">
    /// The subKey32.
    /// </param>
    /// <param name="subKey64">
    /// The subKey64.
    /// </param>
    /// <param name="create32Node">
    /// The create32Node.
    /// </param>
    /// <param name="create64bitNode">
    /// The create64bitNode.
    /// </param>
    void SetSubKeys(string subKey32, string subKey64, bool create32Node, bool create64bitNode);

    /// <summary>
    /// The set value.
    /// </summary>
    /// <param name="name">
    /// The name.
    /// </param>
    /// <param name="value">
    /// The value.
    /// </param>
    /// <param name="on64BitView">
    /// if set to <c>true</c> [on64 bit view].
    /// </param>
    void SetValue(string name, object value, bool on64BitView = false);

    /// <summary>
    /// Checks for key existence.
    /// </summary>
    /// <param name="name">
    /// The name.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    bool KeyExists(string name);
  }
}
