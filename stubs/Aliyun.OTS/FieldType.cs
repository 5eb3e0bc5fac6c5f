// Stand-in for Aliyun.OTS.DataModel.Search.FieldType of the table-store SDK, which no registry
// here serves for this build: the search index field types this module names.
namespace Aliyun.OTS.DataModel.Search
{
    public enum FieldType
    {
        KEYWORD, LONG, BOOLEAN, GEO_POINT
    }
}
