/*
 * Checks the plugin against the stub game: after Awake an air dash sets dashing but leaves stamina
 * and cooldown unchanged, the dash count is one, and a body without field stores comes back from
 * the transpiler unchanged.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using HarmonyLib;
using NoCooldownAirDash;
using Oc;
using Xunit;

public class PluginTests
{
    [Fact]
    public void AirDashSpendsNothing()
    {
        new Plugin().Awake();
        var dash = new AsPl_AirDash { stamina = 100 };
        dash.enter();
        Assert.True(dash.dashing);
        // Without the patch, enter would leave 90 and 1.5 here.
        Assert.Equal(100, dash.stamina);
        Assert.Equal(0, dash.cooldown);
    }

    [Fact]
    public void AirDashCountIsOne()
    {
        new Plugin().Awake();
        Assert.Equal(1, new OcPlSkillCtrl { airDashSkillLevel = 2 }.check_SkillPassive_AirDashCount());
    }

    [Fact]
    public void BodyWithoutFieldStoreStaysUnchanged()
    {
        var body = new List<CodeInstruction> { new(OpCodes.Ldarg_0), new(OpCodes.Pop), new(OpCodes.Ret) };
        // Reflection is needed because the nested type is non-public; Invoke passes null as its
        // target, so Transpiler must be static.
        var transpiler = typeof(Plugin).GetNestedType("PatchResourceUsage", BindingFlags.NonPublic).GetMethod("Transpiler");
        Assert.Equal(body, (IEnumerable<CodeInstruction>)transpiler.Invoke(null, new object[] { body }));
    }
}
