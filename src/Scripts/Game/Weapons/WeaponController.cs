/*
 * Lists the three shoot types a weapon can be given.
 */
using UnityEngine;
using UnityEngine.Events;
using NetMQ;
using NetMQ.Sockets;
using AsyncIO;
using System.Collections.Concurrent;

public enum WeaponShootType
{
    Manual,
    Automatic,
    Charge,
}
