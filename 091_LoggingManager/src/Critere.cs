/*
 * Holds three shared string keys, each equal to its own field name.
 */
using System;

namespace LoggingManager
{
	public class Critere
	{
        public static readonly string EventType = "EventType";
        public static readonly string ID = "ID";
        public static readonly string Type = "Type";
	}
}
