// Stand-in for the package Elasticsearch.Net.Aws, which no registry here serves. It keeps only
// what the crash reporters use. Requests go out through Elasticsearch.Net's own HttpConnection
// and are NOT signed for AWS: the AWS sign-in service is not rebuilt here.
namespace Elasticsearch.Net.Aws
{
    public class AwsSettings
    {
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        public string Region { get; set; }
    }

    public class AwsHttpConnection : HttpConnection
    {
        public AwsHttpConnection(AwsSettings settings)
        {
        }
    }
}
