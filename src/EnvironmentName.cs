/*
 * Lists the deployment environments: Live, Staging, QA and several Dev variants.
 */
namespace TORBENIA.Util
{
    public enum EnvironmentName
    {
        Live,
        Staging,
        Dev,
        DevCustom1,
        DevCustom2,
        DevCustom3,
        QA
    }
}
