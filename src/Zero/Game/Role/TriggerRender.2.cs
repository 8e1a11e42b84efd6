/*
 * A BaseRender that holds trigger settings as plain properties and gives public entry points to
 * the base load, reload, logic-activity and dispose routines; Update moves the display only once
 * LoadState is PreLoaded or Loaded.
 */
using UnityEngine;
namespace Zero.Game.Role
{
	public class TriggerRender : BaseRender
	{
		public TriggerRender(ulong id) : base(id)
		{
		}

		public bool TriggerActive
		{
			get;
			set;
		}

		public float Radius
		{
			get;
			set;
		}

		public float Height
		{
			get;
			set;
		}

		public void Update(float dt)
		{
			this.CtrlUpdate();

			if (this.LoadState == LoadState.Loaded || this.LoadState == LoadState.PreLoaded)
			{
				this.UpdateDisplayPos();
			}
		}

		public void Dispose()
		{
			this.DisposeResource();
		}

		public void StartLoad(RenderData data, bool isCompleteMove)
		{
			this.RenderRole(data, isCompleteMove);
		}

		public void ReLoad(int index)
		{
			this.ReRenderRole(index);
		}

		public void LogicStay(bool active)
		{
			this.SetLogicActive(active);
		}

		/// <summary>
		/// Hides the base OnFinishLoad with new, so it runs only through a TriggerRender reference;
		/// set Height first, as the center point is placed at that height.
		/// </summary>
		new public void OnFinishLoad()
		{
			this.SetCollider();

			this.SetCenterPosActive(true, new Vector3(0f, this.Height, 0f));
		}
	}
}
