// Namespaces the client imports without using a type from them.
namespace Com.Elroria.Riftworlds.Protobuf.Item {
}

namespace Com.Elroria.Riftworlds.Protobuf.Data.Hero {
}

namespace Com.Elroria.Riftworlds.Protobuf.Data.Player {
}
