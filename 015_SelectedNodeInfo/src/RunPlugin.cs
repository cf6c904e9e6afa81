namespace SelectedNodeInfo
{
	/// <summary>
	/// Root of the selected-node file: the node chosen in the engineering tool, with its nested
	/// nodes under it.
	/// </summary>
	public class RunPlugin
	{
		public RunPlugin() {
			CNodeProperty = new CNodeProperty();
		}
		public CNodeProperty CNodeProperty { get; set; }
	}
}
