/*
 * Enumerates seven keys valued 0 to 6: six data-list entries, then interface settings.
 */
namespace MMR_configuration
{
    internal enum treeKey
    {
        //dane
        dataList_Group = 0,
        dataList_ObiektTyp = 1,
        dataList_ObiektName = 2,
        dataList_LimitsT = 3,
        dataList_LimitsR = 4,
        dataList_Materials = 5,
        //inne
        interfaceSetting = 6
    }
}
