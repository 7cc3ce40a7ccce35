public class MultipleTrigger : Singleton<MultipleTrigger>
{
    public bool isShowed;
}
