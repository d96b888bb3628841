// Tests of the game's jobs, through the host's scenes and typed lines.
using System;
using Xunit;

public class GameTests
{
    [Fact]
    public void MenuAndStoryButtons()
    {
        // Each test starts by calling Load, since Host keeps its scene in static fields shared
        // across tests.
        Host.Load("Menu");
        Host.Click("Gunk");
        Assert.Equal("scene Menu\nsoundEffect: True", Host.Show());
        // Quit clears running, but Click still works because only the loop in Main checks that
        // flag.
        Host.Click("Quit");
        Assert.False(Host.running);
        // Show already reports the Story scene because the scene is rebuilt during the Click call
        // itself.
        Host.Click("Play");
        Assert.Equal("scene Story", Host.Show());
        Host.Click("Continue");
        Assert.StartsWith("scene Room 1", Host.Show());
    }

    [Fact]
    public void RoomIsWonByAWeaponThenArmorAndNotByAMiscItem()
    {
        Host.Load("Room 1");
        // The printed order follows the GameManager fields; unset text and sprites show as empty.
        Assert.Equal("scene Room 1\nhint: you need to find a weapon and some armor\nweaponImage: \narmorImage: \nmiscImage: ", Host.Show());
        Host.Click("weaponClicked Blunt Dagger");
        Host.Click("miscClicked Mochi Donut");
        Assert.Contains("hint: you need to find a weapon and some armor\nnotification: you found a Mochi Donut!", Host.Show());
        Host.Click("armorClicked Flimsy Sandals");
        Assert.Equal("scene Room 1\nhint: you win!\nnotification: you found some Flimsy Sandals!\nweaponImage: weapons/2\narmorImage: armors/1\nmiscImage: miscs/1", Host.Show());
    }

    [Fact]
    public void ArmorFirstWinsAndAnUnknownItemThrows()
    {
        Host.Load("Room 1");
        Host.Click("armorClicked Flimsy Sandals");
        Host.Click("weaponClicked Rusty Short Sword");
        Assert.Contains("hint: you win!", Host.Show());
        // The stub invokes with DoNotWrapExceptions, so the NullReferenceException reaches the
        // assertion unwrapped rather than as a TargetInvocationException.
        Assert.Throws<NullReferenceException>(() => Host.Click("weaponClicked Golden Axe"));
    }
}
