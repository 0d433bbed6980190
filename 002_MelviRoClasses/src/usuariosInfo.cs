/*
 * Holds one Usuarios row; usuariosControl writes Nome, Usuario, Senha and Situacao, matching rows
 * by Codigo.
 */
using System;

namespace MelviRo.Classes
{
    /// <summary>
    /// Tabela Usuarios
    /// </summary>
    public class usuariosInfo
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// Not written by usuariosControl.
        /// </summary>
        public DateTime UltimoAcesso { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public int Situacao { get; set; }
    }    
}
