/*
 * Declares XMisc, an empty class with no members.
 */
using UnityEngine;

public class XMisc {
}
