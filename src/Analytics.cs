/// <summary>
/// Analytics provider choice, where zero means NoAnalytics, so a default field selects none.
/// </summary>
public enum Analytics
{
    NoAnalytics = 0 ,
    Google = 16 ,
    Flurry = 17 ,
}
