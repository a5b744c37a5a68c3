// A test a job, by typed commands on the example's scenes.
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class JobTests
{
    [Fact]
    public void KeysSwitchBetweenDrillAndGem()
    {
        LoadGame();
        // Reads the weapon number, whether drill1 is drawn, whether drill2 collides and whether
        // the held gem is drawn.
        var shown = () => (Get<GameManager>("GameManager").weaponNumber, Get<MeshRenderer>("drill1").enabled, Get<MeshCollider>("drill2").enabled, Get<MeshRenderer>("held gem").enabled);
        Run("2");
        Assert.Equal((2, false, false, true), shown());
        Run("1");
        Assert.Equal((1, true, true, false), shown());
    }

    [Fact]
    public void ClickThrowsAGemOnlyWithWeapon2AndGemsLeft()
    {
        LoadGame();
        var gm = Get<GameManager>("GameManager");
        var shooting = Get<Shooting>("player");
        // With weapon 1 this click must throw nothing; only the click after "2" spends a gem,
        // taking 3 to 2.
        Run("click");
        Run("2");
        Run("click");
        Assert.Equal(2, gm.gems);
        // Instantiate appends its copy to the scene, so the last object is the thrown gem, with
        // velocity (0, 0, 1) × 10 = (0, 0, 10).
        Assert.Equal(shooting.transform.forward * shooting.shootSpeed, GameObject.scene.Last().GetComponent<Rigidbody>().velocity);
        // Single also proves the first click played no sound.
        Assert.Equal(shooting.mThrow, Get<AudioSource>("player").played.Single());
        gm.gems = 0;
        // With no gems left, a click must neither throw nor push the count below zero.
        Run("click");
        Assert.Equal(0, gm.gems);
    }

    [Fact]
    public void OverheatStopsTheSpinningDrillForOverheatedTime()
    {
        LoadGame();
        var overheat = Get<Overheat>("drill1");
        var drill = overheat.Drillrotate;
        var renderer = Get<MeshRenderer>("drill1");
        Run("overheat");
        Assert.Equal((overheat.overheatedMaterial, false, true), (renderer.material, drill.enabled, drill.drillSound.paused));
        Assert.Contains(overheat.overHeatSFX, drill.drillSound.played);
        // One frame lasting exactly overheatedTime must restore the material and the spin.
        Run("wait " + overheat.overheatedTime);
        Assert.Equal((overheat.normalMaterial, true), (renderer.material, drill.enabled));
        var angle = drill.transform.eulerAngles.z;
        // The empty command runs a 0.1 s frame, turning the drill by 360 × 0.1 = 36°.
        Run("");
        Assert.NotEqual(angle, drill.transform.eulerAngles.z);
    }

    [Fact]
    public void ExitSavesTheGemsAndTheVictorySceneSellsThem()
    {
        LoadGame();
        // A collider other than the player's must leave the mine scene in place.
        Engine.Send(Get<Victory>("exit"), "OnTriggerStay", Get<Collider>("drill1"));
        Assert.NotNull(Get<Victory>("exit"));
        Run("exit");
        Run("exchange");
        Run("exchange");
        var shop = Get<VictorySceneManager>("shop");
        // The price is the third piece after splitting on '$' and spaces.
        var price = int.Parse(shop.gemPriceText.text.Split('$', ' ')[2]);
        Assert.InRange(price, 400, 499);
        // The first exchange sells all three gems and the second adds nothing; at a price of 450
        // the money reads "$  1350".
        Assert.Equal(("Gems: 0", "$  " + 3 * price), (shop.gemText.text, shop.moneyText.text));
    }
}
