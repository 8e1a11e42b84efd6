/*
 * Checks the sound manager through Lua in a started game, with each clip supplied as an empty .ogg
 * inside a bundle folder under the persistent path. One test follows scene music fading in on the
 * camera's music0 channel, the crossfade to battle music on music1, and a repeated scene request
 * that adds no channel. The other covers skill sounds gated by clearSoundCall, the muted switch,
 * and channel reuse once the music pool is full. Time passes only through PlayerLoop.RunUntil, so
 * every fade is measured in simulated seconds.
 */
using System.IO;
using Game.Manager;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// Music and effects of the started game, played from Lua, heard at the main camera.
    public class SoundTests : StartedGameTest
    {
        /// A sound bundle, as an update would bring it to the persistent folder.
        void Sound(string folder, string name)
        {
            // The bundle is a directory named like a bundle file, holding a clip file of the same
            // name; the bytes are empty, so only the clip's name and path are exercised.
            string dir = Path.Combine(persistent, "res/XG/Sound", folder, name + ".assetbundle");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, name + ".ogg"), new byte[0]);
        }

        [Fact]
        public void SceneMusicFadesInAtTheListenerAndCrossfadesToBattleMusic()
        {
            Sound("bg", "town_A");
            Sound("bg", "town_B");
            StartGame();
            GameObject camera = GameObject.Find("Main Camera");
            Assert.NotNull(camera.GetComponent<AudioListener>());

            lua.DoString("Sound = import('Game.Manager.SoundFxManager').instance\nSound:changeSceneBG('town')");
            AudioSource normal = camera.transform.Find("music0").GetComponent<AudioSource>();
            Assert.True(PlayerLoop.RunUntil(() => normal.isPlaying, 2f));
            Assert.Equal("town_A", normal.clip.name);
            Assert.True(normal.loop);
            // A predicate that never holds turns RunUntil into a plain wait: at 2.5 s the fade is
            // part way, and by 5.5 s it has reached full volume.
            PlayerLoop.RunUntil(() => false, 2.5f);
            Assert.InRange(normal.volume, 0.01f, 0.99f);
            PlayerLoop.RunUntil(() => false, 3f);
            Assert.Equal(1f, normal.volume);

            // Battle music starts where the scene music is and takes over in three seconds.
            float at = normal.time;
            lua.DoString("Sound:switchBGState(true)");
            AudioSource battle = camera.transform.Find("music1").GetComponent<AudioSource>();
            Assert.True(PlayerLoop.RunUntil(() => battle.isPlaying, 2f));
            Assert.Equal("town_B", battle.clip.name);
            // battle.time >= at shows the new channel was moved to the scene music's position
            // rather than starting from zero.
            Assert.True(battle.time >= at);
            PlayerLoop.RunUntil(() => false, 3.2f);
            Assert.Equal(1f, battle.volume);
            Assert.Equal(0f, normal.volume);
            Assert.False(normal.isPlaying);

            // The same scene again changes nothing.
            lua.DoString("Sound:changeSceneBG('town')");
            PlayerLoop.RunUntil(() => false, 1f);
            Assert.Equal(2, camera.GetComponentsInChildren<AudioSource>().Length);
            Assert.True(battle.isPlaying);
        }

        [Fact]
        public void ASkillSoundPlaysOnceTillEveryThirdClearAndAFullPoolTakesOverItsOldestChannel()
        {
            Sound("combat", "hit");
            // bg1 to bg17: the test expects bg17 on the oldest channel, so the loop's
            // MAX_CHANNEL_COUNT + 1 plays come to 17, one per bundle.
            for (int i = 1; i <= 17; i++) Sound("bg", "bg" + i);
            StartGame();
            object[] r = lua.DoString(@"
                local S = import('Game.Manager.SoundFxManager').instance
                S.counter = 0
                local first = S:doPlaySkillSoundIndeed('hit', nil)
                local again = S:doPlaySkillSoundIndeed('hit', nil)
                S:clearSoundCall() S:clearSoundCall()
                local afterTwo = S:doPlaySkillSoundIndeed('hit', nil)
                S:clearSoundCall()
                local afterThree = S:doPlaySkillSoundIndeed('hit', nil)
                local music = {}
                for i = 1, S.MAX_CHANNEL_COUNT + 1 do music[i] = S:doPlayBG('bg' .. i, 0) end
                S.enableSound = false
                local off = S:doPlayXGSound('hit', nil)
                S.enableSound = true
                return first, again, afterTwo, afterThree, music[S.MAX_CHANNEL_COUNT + 1] == music[1], music[2] == music[1], off, music[1]");
            Assert.Equal("sound_fx0", ((GameObject)r[0]).name);
            // With counter reset to 0, a repeat of the same skill sound is refused, is still
            // refused after two clearSoundCall calls, and plays again only after the third.
            Assert.Null(r[1]);
            Assert.Null(r[2]);
            // The first channel is still loading its clip, so the next sound takes another.
            Assert.Equal("sound_fx1", ((GameObject)r[3]).name);
            // The 17th music request returns the same channel as the 1st, while the 2nd got a
            // channel of its own.
            Assert.Equal(true, r[4]);
            Assert.Equal(false, r[5]);
            Assert.Null(r[6]);
            Assert.True(PlayerLoop.RunUntil(() => ((GameObject)r[0]).GetComponent<AudioSource>().clip != null, 2f));
            Assert.Equal("hit", ((GameObject)r[0]).GetComponent<AudioSource>().clip.name);
            // The oldest music channel ends up playing the last one asked for.
            AudioSource oldest = (AudioSource)r[7];
            Assert.True(PlayerLoop.RunUntil(() => oldest.clip != null && oldest.clip.name == "bg17", 3f));
        }
    }
}
