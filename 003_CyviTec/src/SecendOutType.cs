/*
 * Lists two kinds, String and Time, with implicit values 0 and 1.
 */
using System;

public enum SecendOutType
{
    String,
    Time
}
