/*
 * Plain holder for dedicated server settings; every field is a string except the usenat flag.
 */
using UnityEngine;

public class DedicatedServerConfigJson {

    public string serverlocation;
    public string maxplayers;
    public string map;
    public string roomname;
    public string port;
    public string dedicatedservermodetype;
    public string timeround;
    public string language;
    public bool usenat;
    public string password;

}
