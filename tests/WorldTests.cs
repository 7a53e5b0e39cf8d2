/*
 * Tests check props, the NPC, asset unloading, HUD labels, nickname input and the weapon HUD, each
 * by running frames on a small set of built objects and reading state back. Frames with a given
 * time step stand in for seconds of play, and PlayerPrefs or UserDataController values are set
 * before the component under test first runs.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs that need only the stand-ins: props, the NPC, asset unloading, HUD labels, nickname input
/// and the weapon HUD.
/// </summary>
public class WorldTests : SceneTest
{
    [Fact]
    public void PropLogicDropsABulletEvery15SecondsThatIsGone30SecondsLater()
    {
        GameObject root = Obj("PropBullet");
        for (int i = 1; i <= 4; i++)
        {
            // Four numbered drop points at x = 10, 20, 30 and 40; a drop must land on one of them.
            Obj("PropBulletPosition", Obj(i.ToString(), root)).transform.position = new Vector3(i * 10, 0, 0);
        }
        GameObject bullet = Host.Prefab("Bullet");
        bullet.AddComponent<PropsRotation>();
        Add<PropLogic>("Props").goPropBullet = bullet;

        // Ten one-second frames pass the 10 s mark with no drop; five more reach 15 s and the
        // first drop.
        Host.Frames(10, 1f);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
        Host.Frames(5, 1f);
        GameObject drop = GameObject.Find("Bullet(Clone)");
        Assert.NotNull(drop);
        Assert.Contains(drop.transform.position.x, new float[] { 10, 20, 30, 40 });
        Host.Frames(15, 1f);
        // At 30 s two drops are live; the prefab template also carries a PropsRotation, hence the
        // minus one.
        Assert.Equal(2, Resources.FindObjectsOfTypeAll(typeof(PropsRotation)).Length - 1);
        Host.Frames(15, 1f);
        // At 45 s the drop made at 15 s is 30 s old and is destroyed.
        Assert.True(drop == null);
    }

    [Fact]
    public void PropsRotationTurns190DegreesASecond()
    {
        PropsRotation prop = Add<PropsRotation>("Prop");
        // Thirty frames of 1/60 s make half a second, so 190 degrees a second gives 95 degrees.
        Host.Frames(30, 1f / 60f);
        Assert.Equal(95f, prop.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void NpcFacesThePlayerLosesHpPerClickAndDrawsItsBar()
    {
        GameObject player = Obj("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(10, 0, 0);
        GameObject cam = Obj("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);
        GameObject npcObj = Obj("Npc");
        npcObj.AddComponent<Collider>();
        NPC npc = npcObj.AddComponent<NPC>();
        npc.blood_red = new Texture2D(64, 8);
        npc.blood_black = new Texture2D(64, 8);

        Host.Frame();
        // The player sits on +x from the NPC, so after one frame its forward vector must point
        // along +x.
        Assert.Equal(1f, Vector3.Dot(npc.transform.forward, new Vector3(1, 0, 0)), 3);

        for (int i = 0; i < 11; i++) npcObj.SendMessage("OnMouseDown");
        Assert.Equal(45, npc.HP);
        Host.Frame();
        // The first rect is the full 64-pixel black bar; the second, red one is narrower after the
        // hits.
        Assert.Equal(64f, GUI.drawn[0].Key.width);
        Assert.Equal(28f, GUI.drawn[1].Key.width);

        npc.HP = 5;
        npcObj.SendMessage("OnMouseDown");
        npcObj.SendMessage("OnMouseDown");
        // Two hits from 5 HP bring it to 0, not below.
        Assert.Equal(0, npc.HP);
    }

    [Fact]
    public void AssetsUnloadAutoUnloadsEveryAudioClip()
    {
        new AudioClip();
        new AudioClip();
        AssetsUnloadAuto.UnloadAssetsMyself();
        Assert.Empty(Resources.FindObjectsOfTypeAll(typeof(AudioClip)));
    }

    [Fact]
    public void TeamChangeLabelClearsItsTextAfter256Frames()
    {
        UILabel label = Add<UILabel>("TeamChange");
        label.gameObject.AddComponent<UIWWTeamChangeLabel>();
        // After 300 frames with no text the label is still unchanged, showing the count has not
        // started.
        Host.Frames(300);   // the count starts with the text, not while the label is empty
        label.text = "You are a Cop";
        // After 255 frames the text remains; two more pass the 256th and clear it.
        Host.Frames(255);
        Assert.Equal("You are a Cop", label.text);
        Host.Frames(2);
        Assert.Equal(string.Empty, label.text);
    }

    [Theory]
    [InlineData(typeof(NickNameInputSyn))]
    [InlineData(typeof(NickNameInputSynInMenu))]
    public void NicknameInputShowsTheStoredNameAndStoresWhatIsTypedWithoutUnderscores(System.Type input)
    {
        UserDataController.SetMyNickName("Sniper");
        UILabel label = Add<UILabel>("NickName");
        label.gameObject.AddComponent(input);
        Host.Frame();
        Assert.Equal("Sniper", label.text);
        // Typed underscores are stripped from the label and from the stored nickname.
        label.text = "a_b_c";
        Host.Frame();
        Assert.Equal("abc", label.text);
        Assert.Equal("abc", UserDataController.GetMyNickName());
    }

    NGUI WeaponHud(out UISprite gun, out UILabel bullets)
    {
        gun = Add<UISprite>("SwitchButtonBackground");
        bullets = Add<UILabel>("Bullets");
        NGUI hud = Add<NGUI>("HUD");
        // One frame lets the HUD's Start find the sprite and label by name and show the first
        // weapon.
        Host.Frame();
        return hud;
    }

    [Fact]
    public void WeaponHudShowsTheFirstEquippedWeaponAndTakesGunAndBulletMessages()
    {
        UserDataController.FirstLoadSetting();
        UserDataController.ProcessOneWeaponEquipTap("BallisticKnife");
        UserDataController.ProcessOneWeaponEquipTap("DesertEagle");
        NGUI hud = WeaponHud(out UISprite gun, out UILabel bullets);
        Assert.Equal("MP5KA4", gun.spriteName);
        Assert.Equal("MP5KA4", hud.curWeapon);

        // A known name maps to a different sprite name; an unknown one leaves the last sprite in
        // place.
        hud.SendMessage("receiveGunName", "Blaser R93");
        Assert.Equal("AWP", gun.spriteName);
        Assert.Equal("Blaser R93", hud.curWeapon);
        hud.SendMessage("receiveGunName", "Unknown");
        Assert.Equal("AWP", gun.spriteName);

        hud.SendMessage("receiveBullets", "0 | 90");
        Assert.Equal("0 | 90", bullets.text);
        // "0 | 90" sets noClips; "12" clears it, and it stays clear after "0" and "NA".
        Assert.True(hud.noClips);
        hud.SendMessage("receiveBullets", "12");
        Assert.False(hud.noClips);
        hud.SendMessage("receiveBullets", "0");
        hud.SendMessage("receiveBullets", "NA");
        Assert.False(hud.noClips);
    }

    [Fact]
    public void WeaponHudOffersOnlyAKnifeOnFreeRun7()
    {
        UserDataController.FirstLoadSetting();
        Application.LoadLevel("FreeRun7");
        NGUI hud = WeaponHud(out UISprite gun, out UILabel bullets);
        Assert.Equal("BallisticKnife", gun.spriteName);

        // Reset clears the first level load and HUD before the FreeRun7_1 case, where an owned
        // GingerbreadKnife replaces the default knife.
        Host.Reset();
        PlayerPrefs.SetInt("GingerbreadKnife", 1);
        Application.LoadLevel("FreeRun7_1");
        hud = WeaponHud(out gun, out bullets);
        Assert.Equal("GingerbreadKnife", hud.curWeapon);
    }
}
