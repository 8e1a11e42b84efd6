/*
 * Draws a dark overlay over its whole rect with a rectangular hole where the arrow RectTransform
 * sits. Update calls DoUpdate, which recomputes the hole's center and size only when arrow refers
 * to a different transform, then marks the graphic dirty. OnFillVBO then rebuilds the four quads
 * around the hole. Raycasts inside arrow are rejected, so clicks in the hole reach what lies
 * beneath while the rest of the overlay blocks them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LuaInterface;

namespace Zero.UI{
	public class GuideMask : MaskableGraphic, ICanvasRaycastFilter {
		public RectTransform arrow;

		//internal field
		private RectTransform ctgTrans;
		public Vector2 center = Vector2.zero;
		public Vector2 size = new Vector2(0,0);
		public RectTransform guideImg;

		protected override void Awake(){ 
			this.color = new Color(0f,0f,0f,0.75f);
			this.ctgTrans = null;
		}

		public void DoUpdate(){
			if (this.ctgTrans !=  this.arrow) {
				this.ctgTrans = arrow;
				this.size = arrow.sizeDelta;
				
				var pos = (Vector2)arrow.position;
				Vector2 point;
				// Treats arrow's world position as a screen point and converts it into the
				// canvas's local coordinates.
				RectTransformUtility.ScreenPointToLocalPointInRectangle(this.canvas.transform as RectTransform, (Vector2)pos, this.canvas.GetComponent<Camera>(), out point);
				if (arrow.anchoredPosition.x == 0 || arrow.anchoredPosition.y == 0) {
					point = this.offsetPos(point, arrow.anchorMin);
				}
				center = point;
				this.SetAllDirty();
			}
		}

		/// <summary>
		/// Moves the point by half the size according to the anchor: with anchorMin (0,1) and size
		/// (200,100) the point moves by (+100, -50); anchor pairs other than the nine listed leave
		/// it unchanged.
		/// </summary>
		private Vector2 offsetPos(Vector2 pos, Vector2 min) {
			if (min.x == 0 && min.y == 1) {
				pos.x = pos.x + this.size.x/2;
				pos.y = pos.y - this.size.y/2;
			} else if(min.x == 0 && min.y == 0.5f) {
				pos.x = pos.x + this.size.x/2;
			} else if (min.x == 0 && min.y == 0) {
				pos.x = pos.x + this.size.x/2;
				pos.y = pos.y + this.size.y/2;
			} else if (min.x == 0.5f && min.y == 1) {
				pos.y = pos.y  - this.size.y/2;
			} else if (min.x == 0.5f && min.y == 0.5f) {
				// pass
			} else if (min.x == 0.5f && min.y == 0) {
				pos.y = pos.y + this.size.y/2;
			} else if (min.x == 1 && min.y == 1) {
				pos.x = pos.x - this.size.x/2;
				pos.y = pos.y - this.size.y/2;
			} else if (min.x == 1 && min.y == 0.5f) {
				pos.x = pos.x - this.size.x/2;
			} else if (min.x == 1 && min.y == 0) {
				pos.x = pos.x - this.size.x/2;
				pos.y = pos.y + this.size.y/2;
			}
			return pos;
		}

		public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera){ 
			return !RectTransformUtility.RectangleContainsScreenPoint(arrow, sp, eventCamera); 
		}

		protected override void OnFillVBO (List<UIVertex> vbo) {
			var pivot = this.rectTransform.pivot;
			var x = -pivot.x * this.rectTransform.rect.width;
			var y = -pivot.y * this.rectTransform.rect.height;
			var x1 = (1.0f-pivot.x) * this.rectTransform.rect.width;
			var y1 = (1.0f-pivot.y) * this.rectTransform.rect.height;
			var v = new Vector4(x, y, x1, y1);
			// Holds the hole as (left, bottom, right, top): center (100,50) with size (200,100)
			// gives (0,0,200,100).
			var v1 = new Vector4(this.center.x - this.size.x/2, this.center.y - this.size.y/2, this.center.x + this.size.x*0.5f, this.center.y + this.size.y*0.5f);
			vbo.Clear ();
			// Builds four quads of four vertices: left and right strips at full height, plus top
			// and bottom strips between them that span the hole's width.
			var vbolist = new List<Vector2>(){
				new Vector2 (v.x, v.y),
				new Vector2 (v.x, v.w),
				new Vector2 (v1.x, v.w),
				new Vector2 (v1.x, v.y),
				new Vector2 (v1.x, v1.w),
				new Vector2 (v1.x, v.w),
				new Vector2 (v1.z, v.w),
				new Vector2 (v1.z, v1.w),
				new Vector2 (v1.z, v.y),
				new Vector2 (v1.z, v.w),
				new Vector2 (v.z, v.w),
				new Vector2 (v.z, v.y),
				new Vector2 (v1.x, v.y),
				new Vector2 (v1.x, v1.y),
				new Vector2 (v1.z, v1.y),
				new Vector2 (v1.z, v.y),
			};
			UIVertex vert = UIVertex.simpleVert;
			vert.color = this.color;
			foreach (var pos in vbolist) {
				vert.position = pos;
					vbo.Add (vert);
			}

			//guideImg position
			if (this.guideImg) {
				// Places guideImg at the hole's right-bottom corner.
				this.guideImg.anchoredPosition = new Vector2(v1.z, v1.y);
			}
		}
		void Update () {
					this.DoUpdate ();
			}

	}

}
