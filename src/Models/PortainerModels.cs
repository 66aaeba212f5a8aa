/*
 * Plain data classes for environments, users, teams, stacks and tags, with settable properties and
 * no behaviour. Each list property starts as an empty list, so callers can add to it without a
 * null check.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

// Rows listed by the Portainer MCP screen (View/FormPortainerMCP.cs), one class per grid.

public class PortainerEnvironment
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    public string Url { get; set; }
    public string Status { get; set; }
    public int GroupId { get; set; }
    public List<string> Tags { get; set; } = new List<string>();
}

public class PortainerUser
{
    public int Id { get; set; }
    public string Username { get; set; }
    public string Role { get; set; }
    public string AuthenticationMethod { get; set; }
}

public class PortainerTeam
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public List<string> Members { get; set; } = new List<string>();
}

public class PortainerStack
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    /// <summary>
    /// This holds an environment id as a plain integer, and nothing in this class links it to a
    /// PortainerEnvironment object.
    /// </summary>
    public int EndpointId { get; set; }
    public string Status { get; set; }
    /// <summary>
    /// This DateTime has no declared kind here, so whether it holds local or UTC time depends on
    /// the code that fills it.
    /// </summary>
    public DateTime Created { get; set; }
    public string CreatedBy { get; set; }
}

public class PortainerTag
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Color { get; set; }
    public string Description { get; set; }
}
