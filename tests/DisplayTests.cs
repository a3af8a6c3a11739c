/*
 * Tests what the scripts show: the backdrop's two textures and the room's lamp and night light
 * answering messages, the happy disc's saved texture choice, the render queues and fades of the
 * displayed parts and their hiding in free play, and a hippo's disc, marker and detector following
 * its bouncer.
 */
using UnityEngine;
using Xunit;

public class DisplayTests : World {

    [Fact]
    public void TheBackdropAndTheLightsAnswerTheirMessages () {
        // ToggleBackdrop alternates the two textures, so a second call brings back tex1.
        BackgroundSwap backdrop = Shown<BackgroundSwap>("Backdrop");
        backdrop.tex1 = new Texture();
        backdrop.tex2 = new Texture();
        GameObject room = new GameObject("Room");
        Light lamp = room.AddComponent<Light>();
        room.AddComponent<LightsOut>();
        // The night light is made under the room, so a BroadcastMessage sent from the room reaches
        // its NightLight as well as the room's LightsOut.
        GameObject night = Scenes.Part(room, "NightLight", new Vector3(0, 0, 0));
        Light nightLight = night.AddComponent<Light>();
        night.AddComponent<NightLight>();
        Host.Step();
        Assert.Same(backdrop.tex1, backdrop.renderer.material.mainTexture);
        backdrop.ToggleBackdrop();
        Assert.Same(backdrop.tex2, backdrop.renderer.material.mainTexture);
        backdrop.ToggleBackdrop();
        Assert.Same(backdrop.tex1, backdrop.renderer.material.mainTexture);
        // Off turns the lamp off and raises the night light to 0.6; on turns the lamp back on and
        // sets the night light to 0.
        room.BroadcastMessage("LightsOff");
        Assert.False(lamp.enabled);
        Assert.Equal(0.6f, nightLight.intensity);
        room.BroadcastMessage("LightsOn");
        Assert.True(lamp.enabled);
        Assert.Equal(0, nightLight.intensity);
    }

    [Fact]
    public void TheDiscTextureChoiceIsSavedForTheNextScene () {
        Level(("Bear", 0));
        HappyDisc disc = toys[0].transform.GetComponentInChildren(typeof(HappyDisc)) as HappyDisc;
        Assert.Same(disc.tex1, disc.renderer.material.mainTexture);
        // The choice is stored as discType 1, and the replayed level reads it back and starts the
        // new disc on tex2.
        disc.toggleTexture();
        Assert.Equal(1, PlayerPrefs.GetInt("discType"));
        Boss.SendMessage("ReplayLevel");
        Host.Step();
        disc = toys[0].transform.GetComponentInChildren(typeof(HappyDisc)) as HappyDisc;
        Assert.Same(disc.tex2, disc.renderer.material.mainTexture);
        Assert.Equal(0.7f, disc.renderer.material.color.a);
    }

    [Fact]
    public void RenderQueuesInALevelAndDiscsHiddenInFreePlay () {
        Level(("Bear", 0));
        Renderer[] shown = {
            Shown<Pillow>("Pillow").renderer, Shown<tutShotTemp>("Shot").renderer,
            Shown<tutShotTemp1>("Shot1").renderer, Shown<BounceDisc>("BounceDisc").renderer,
            Part<HappyDisc>(toys[0]), Part<ColorblindMode>(toys[0])
        };
        Host.Step();
        // Expected queues in the order of shown: pillow 2002, the two shots 1999 and 1998, then
        // the bounce disc, happy disc and colorblind marker at 2001 each.
        Assert.Equal(new[] { 2002, 1999, 1998, 2001, 2001, 2001 }, System.Array.ConvertAll(shown, r => r.material.renderQueue));
        Assert.Equal(0.3f, shown[3].material.color.a);
        Assert.True(shown[4].enabled);
        // With the pref on, a sad lone bear's marker would show in a level, so its hiding in
        // PlayRoom comes from the free-play rule.
        PlayerPrefs.SetInt("Colorblind", 1);
        Host.Register("PlayRoom", () => {
            Scenes.SoundHub();
            toys[0] = (GameObject)Object.Instantiate(Scenes.Toy("Bear"), new Vector3(0, 0, 0), Quaternion.identity);
            Shown<BounceDisc>("BounceDisc");
            Shown<ColorblindMode>("LoneMarker");
        });
        Host.Load("PlayRoom");
        Host.Step();
        Assert.False(Part<HappyDisc>(toys[0]).enabled);
        Assert.False(Part<ColorblindMode>(toys[0]).enabled);
        Assert.False(GameObject.Find("BounceDisc").GetComponent<Renderer>().enabled);
        Assert.False(GameObject.Find("LoneMarker").GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void AHipposDiscMarkerAndDetectorFollowItsBouncer () {
        Level(("Hippo", 0));
        Transform bouncer = toys[0].transform.GetComponentInChildren(typeof(Bouncer)).transform;
        bouncer.position = new Vector3(2, 0.5f, 3);
        Host.Step();
        // The disc and marker sit 0.5 in front of the bouncer on z, 3 down to 2.5, while the
        // detector takes the bouncer's exact position.
        Assert.Equal(new Vector3(2, 0.5f, 2.5f), Part<HappyDisc>(toys[0]).transform.position);
        Assert.Equal(new Vector3(2, 0.5f, 2.5f), Part<ColorblindMode>(toys[0]).transform.position);
        Assert.Equal(new Vector3(2, 0.5f, 3), toys[0].transform.GetComponentInChildren(typeof(NeighborDetection)).transform.position);
    }
}
