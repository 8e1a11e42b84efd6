/*
 * Wraps a particle effect that loads asynchronously while its position is kept in a field.
 * StartLoad parks that position at y 10000 and requests the load with EffectOK as callback;
 * EffectOK parents the new object, resets its scale and moves it to the stored position, unless
 * the item was flagged for deletion meanwhile.
 */
using UnityEngine;
using Zero.ZeroEngine.Base;
using Zero.Game.Help;
using Zero.ZeroEngine.Loader;
namespace Zero.Game.Effect
{
    /// <summary>
    /// 特效
    /// </summary>
    public class EffectItem : ObjectItem
    {
        Vector3 pos;
        public Vector3 Pos
        {
            get { return pos; }
            // Before the load completes only the field changes; EffectOK applies it later, and
            // only when a parent exists.
            set { 
                pos = value;
                if(oneGameObject!=null)
                    oneGameObject.transform.position = value;
            }
        }
        public override  void StartLoad(string path)
        {
            Pos = new Vector3(0,10000,0);
            this.ObjPath = path;
            LoadFactory.LoadGoAndInstance(path, EffectOK, "特效" + path); ;
        }

        public void EffectOK(LoadResult res)
        {
            this.IsLoaded = true;
            // Flagged for deletion during the load: the new object is passed to Game.Scene.Dispoer
            // and the result is not kept.
            if(this.Del)
            {
                Game.Scene.Dispoer(res.oneGameObject);
                return;
            }
               
            this._LoadResult = res;
            if (Parent != null && Parent.go != null)
            {
                res.oneGameObject.transform.parent = Parent.go.transform;
                res.oneGameObject.transform.localScale = Vector3.one;
                res.oneGameObject.transform.position = this.Pos;
            }
           
        }

        public override void Cancel()
        {
            LoadFactory.Cancel(this);
        }

        public override  void UnInstal()
        {
            if (oneGameObject != null)
            {
                // Passing true also stops systems on inactive children.
                var goo = oneGameObject.GetComponentsInChildren<ParticleSystem>(true);
                for (int i = 0; i < goo.Length; i++)
                {
                    goo[i].Stop();
                }
            }
        }

        public EffectItem(ulong uid):base(uid)
        {

        }
        public EffectItem(ulong uid, string path) : base(uid,path)
        {

        }
        public EffectItem(ulong uid,string path,Vector3 pos) : base(uid)
        {
            Synchronous(path, pos);
        }

        public new void Dispose()
        {
            base.Dispose();

        }
    }
}
