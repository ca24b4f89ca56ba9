/*
 * Static state shared by the pickup, enemy and screen scripts: pickup count, round number and
 * restart request.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace game {
  public static class RessourceManager{
    public static int objectsCollected;
    public static int roundCounter;
    public static bool restart;
  }
} 
