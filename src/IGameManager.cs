/*
 * Declares the startup contract and lifecycle states for game managers.
 */
using UnityEngine;

public interface IGameManager
{
  ManagerStatus status { get; }
  void Startup();
}

public enum ManagerStatus
{
  Shutdown,
  Initializing,
  Started
}
