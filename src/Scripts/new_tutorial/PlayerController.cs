public class PlayerController : Singleton<PlayerController>
{
}
