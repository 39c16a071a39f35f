/*
 * Empty backend type with only a parameterless constructor and no state.
 */
namespace KF {
	public class InventoryBackend {

		#region Private Fields

		#endregion Private Fields


		#region Construction

		public InventoryBackend()
			: base() {
			
		}

		#endregion	// Construction

	}	// InventoryBackend
}
