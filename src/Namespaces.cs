// Namespaces that DecTorch.cs, Decoration.cs, FireTrap.cs (EngineCore) and ConfirmCreateBuilding.cs (UI)
// import; the game declares nothing in them.
namespace EngineCore { }
namespace UI { }
