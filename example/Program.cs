// Does the loader's part and the game's: air-dashes twice before and after the plugin loads.
using System;
using NoCooldownAirDash;
using Oc;

int level = int.Parse(args[0]);
float stamina = float.Parse(args[1]);

void DashTwice(string when)
{
    var dash = new AsPl_AirDash { stamina = stamina };
    dash.enter();
    dash.enter();
    int count = new OcPlSkillCtrl { airDashSkillLevel = level }.check_SkillPassive_AirDashCount();
    Console.WriteLine($"{when}: stamina {dash.stamina}, cooldown {dash.cooldown}, air dash count {count}");
}

DashTwice("Before the plugin loads");
new Plugin().Awake();
DashTwice("After it loads");
