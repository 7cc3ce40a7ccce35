public class DeathContoller : Singleton<DeathContoller>
{
    public bool IsAlive = true;
}
