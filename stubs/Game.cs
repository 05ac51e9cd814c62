// Stand-in for the game's two methods that the plugin patches, in the shape its transpilers expect.
namespace Oc
{
    public class AsPl_AirDash
    {
        public bool dashing;
        public float stamina;
        public float cooldown;

        public void enter()
        {
            dashing = true;
            stamina -= 10f;
            cooldown = 1.5f;
        }
    }

    public class OcPlSkillCtrl
    {
        public int airDashSkillLevel;

        public int check_SkillPassive_AirDashCount()
        {
            int count = airDashSkillLevel + 1;
            if (count > 3) count = 3;
            return count;
        }
    }
}
