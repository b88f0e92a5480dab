/*
 * Adapts an AdventurePanel to the dynamic grid content provider. Each count, fetch, init and
 * release request from the grid is forwarded to the matching panel method.
 */
using UnityEngine;


public class AdventureProvider : IUIGridDynContentProvider
{
		#region Methods

		private AdventurePanel m_AdventurePanel;
	

		public  AdventureProvider (AdventurePanel _AdventurePanel)
		{
			m_AdventurePanel = _AdventurePanel;
		}

		#region implemented abstract members of IUIGridDynContentProvider

		public override GameObject FetchGameObject (int index)
		{
				return m_AdventurePanel.FetchObj(index);
		}

		public override int GetContentCount ()
		{
				return m_AdventurePanel.GetCount();
		}

		public override void InitGameObject (int index)
		{
				m_AdventurePanel.InitObj(index);
		}

		/// <summary>
		/// The release index is not passed on; the panel gets only the GameObject.
		/// </summary>
		public override void ReleaseGameObject (int index, GameObject go)
		{
				m_AdventurePanel.ReleaseObj(go);
		}
		#endregion


		#endregion
}
