/*
 * An empty MonoBehaviour whose Start and Update hooks do nothing.
 */
using UnityEngine;

using Zero.PaoDitu;


public class FightEffectTest : MonoBehaviour
{
	void Start() {}

	void Update() {}
}
