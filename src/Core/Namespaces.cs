// Namespaces that the library's files import and that hold no type this program uses. The using
// directives must resolve, so each is declared here. An empty namespace does not reach the
// assembly's metadata: a client file that imports one declares it again in the client.
namespace Normevex.Common { }
