// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): lets the ribbon and navigator stand-ins
// build menus and apply styles with the toolkit's helpers.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ComponentFactory.Krypton.Ribbon")]
[assembly: InternalsVisibleTo("ComponentFactory.Krypton.Navigator")]
