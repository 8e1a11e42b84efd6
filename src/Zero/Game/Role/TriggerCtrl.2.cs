/*
 * Forwards the trigger object, radius, active flag and per-frame updates to a TriggerRender; while
 * that flag is on, Trigger calls Throw on the Role above a collider whose CampID is nonzero.
 */
using UnityEngine;

namespace Zero.Game.Role
{
	public class TriggerCtrl
	{
		  private TriggerRender render;

		  public TriggerCtrl(TriggerRender r)
		  {
				  this.render = r;
		  }

		  public GameObject Tri
		  {
				  get { return render.Tri; }
		  }

		  public void Dispose()
		  {
				  this.render = null;
		  }

		  public void Trigger(Collider other)
		  {
				  if(!this.render.TriggerActive)
					  return;

				  // Looks on the collider's object and its parents, so a child collider still
				  // finds its Role.
				  Role r = other.GetComponentInParent<Role>();
				  if(r != null && r.CampID != 0)
				  {
						  r.Throw();
				  }
		  }

		  public void Update(float dt)
		  {
				  this.render.Update(dt);
		  }

		  public float Radius
		  {
				  get { return render.Radius; }
				  set { render.Radius = value; }
		  }

		  public bool Active
		  {
				  get { return render.TriggerActive; }
				  set { render.TriggerActive = value; }
		  }
	
	}
}
