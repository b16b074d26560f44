// Stand-in for Google Analytics' script: analytics are not rebuilt; the scripts only hold it.
public class GoogleAnalyticsV3 : UnityEngine.MonoBehaviour
{
}
