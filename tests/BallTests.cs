using UnityEngine;
using Xunit;

namespace Tests
{
    public class BallTests : SceneTest
    {
        [Fact]
        public void EatenObjectFliesToTheEaterThenHidesAndReports()
        {
            GameObject food = new GameObject("food");
            GameObject eater = new GameObject("eater");
            eater.transform.position = new Vector3(3f, 0f, 4f);
            TweenPosition tween = food.AddComponent<TweenPosition>();
            GameObject reported = null;
            tween.onDisappear = go => reported = go;
            PlayerLoop.RunFrame();

            tween.SetTweenPosition(food, eater);
            PlayerLoop.RunUntil(() => !food.activeSelf, 2f);

            Assert.Same(food, reported);
            Assert.Equal(eater.transform.position, food.transform.position);
            Assert.False(tween.enabled);
        }
    }
}
