/*
 * Keeps one audio player per note name, created from an app-package file named after the note with
 * ".mp3" appended, and plays notes by that name. LoadNoteAsync fills the concurrent dictionary.
 * Play looks a player up, and if Play throws it drops that player and starts a reload. StopAll and
 * DisposeAll empty the bank, and ReloadAllAsync rebuilds it from the names it held. Loading and
 * playing are both skipped while App.IsAppInBackground is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Microsoft.Maui.Storage; // si vous chargez depuis AppPackage
using Plugin.Maui.Audio;
namespace DorveMex.Services
{
    public class AudioBankService
    {
        private IAudioManager _audioManager;
        /// <summary>
        /// Keys are the exact strings later passed to Play. Play starts LoadNoteAsync without
        /// awaiting it, so entries can change while other methods iterate.
        /// </summary>
        private readonly ConcurrentDictionary<string, IAudioPlayer> _players = new();

        public AudioBankService(IAudioManager audioManager)
        {
            _audioManager = audioManager;
        }

        public async Task LoadNoteAsync(string note)
        {
            // An already-loaded note returns at once, so repeated loads never create a second
            // player. To replace a player, callers remove the entry first, as the repair paths
            // below do.
            if (_players.ContainsKey(note)) return;
            if (App.IsAppInBackground) return;


            try
            {
                // For example, note "A2" opens "A2.mp3". Any failure here or in CreatePlayer is
                // swallowed by the empty catch, which leaves the note absent, so Play does nothing
                // for it.
                var stream = await FileSystem.OpenAppPackageFileAsync($"{note}.mp3");
                var player = _audioManager.CreatePlayer(stream);
                if (player != null)
                {
                    _players[note] = player;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Vérifie que tous les lecteurs sont valides et les répare.
        /// </summary>
        public async Task ValidateAndRepairNotesAsync()
        {
            // ToList takes a snapshot because entries are removed and re-added inside the loop.
            foreach (var note in _players.Keys.ToList())
            {
                if (_players.TryGetValue(note, out var player))
                {
                    try
                    {
                        if (player == null)
                        {
                            _players.TryRemove(note, out _);
                            await LoadNoteAsync(note);
                            continue;
                        }

                        // Test "léger" : accès non déclenchant
                        if (player.IsPlaying)
                        {
                            player.Stop();
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        // A disposed player is removed before reloading; otherwise the ContainsKey
                        // guard in LoadNoteAsync would skip the reload.
                        _players.TryRemove(note, out _);
                        await LoadNoteAsync(note);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Recrée intégralement le service audio et les lecteurs déjà chargés.
        /// </summary>
        public async Task ReloadAllAsync()
        {
            // The names are captured before DisposeAll clears the dictionary; without this nothing
            // would be reloaded.
            var allNotes = _players.Keys.ToList();

            // Arrêt + disposition propre de tous les lecteurs actuels
            StopAll();
            DisposeAll();

            // Replaces the injected manager with the plugin's static instance for all later loads.
            _audioManager = AudioManager.Current;

            await Task.Delay(100); // petit délai pour laisser le système libérer le focus

            // Recréation des lecteurs
            await LoadNotesAsync(allNotes);
        }

        public async Task LoadNotesAsync(IEnumerable<string> notes)
        {
            foreach (var n in notes)
                await LoadNoteAsync(n);
        }

        public void Play(string note)
        {
            if (App.IsAppInBackground) return;

            if (_players.TryGetValue(note, out var player))
            {
                try
                {
                    player.Play();
                }
                catch (Exception)
                {
                    _players.TryRemove(note, out _);
                    // The reload is not awaited, so the sound for this call is lost and the note
                    // stays silent until loading completes.
                    _ = LoadNoteAsync(note);
                }
            }
        }

        public void StopAll()
        {
            foreach (var kv in _players)
            {
                try
                {
                    if (kv.Value.IsPlaying)
                        kv.Value.Stop();
                }
                catch { }
            }
        }

        public void DisposeAll()
        {
            foreach (var kv in _players)
            {
                try
                {
                    kv.Value.Stop();
                    kv.Value.Dispose();
                }
                catch { }
            }
            // After Clear, Play is a no-op for every note until it is loaded again.
            _players.Clear();
        }
    }
}
